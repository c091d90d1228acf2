/*
 * Shows an error message and its stack trace on one screen with a single OK button. The
 * constructor stores both strings, and AddControlsAndCreateObjects draws them joined by a newline.
 * OK makes the main menu visible, enabled and active again before closing this form.
 */
using System;
using TorlaLin.DrawingClasses;
using TorlaLin.Enums;
using TorlaLin.DataClasses;
using TorlaLin.HelpClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Digging.Learning;
using Microsoft.DirectX.DirectInput;

using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.XMLandGIS_Data;
using TorlaLin.Forms.Help;
using TorlaLin.Forms.ProjectsForms;
using TorlaLin.Forms.ProjectsForms.ExchangingProjects;
using System.Windows.Forms;
using TorlaLin.Controls;


namespace TorlaLin.Forms.Digging.Projects
{
    public class TerribleErrorForm : ProjectSetupForm
    {
        PictureBoxButton OKButton;
        /// <summary>
        /// Both strings are drawn only once, in AddControlsAndCreateObjects.
        /// </summary>
        string sMessage, sStackTrace;
        private System.ComponentModel.IContainer components;


        public TerribleErrorForm(MainMenuForm zalriViaFormIncoming, string sMessageIncoming, string sStackTraceIncoming)
        {
            InitializeComponent();

            sMessage = sMessageIncoming;
            sStackTrace = sStackTraceIncoming;

            mainMenuForm = zalriViaFormIncoming;

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

          
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            // The message comes first and the trace follows on the next line, both drawn in the
            // error text area.
            mainMenuForm.gmc.drawStringMet.ErrorWindowText(sMessage+"\n"+ sStackTrace, Graphics_ZalriViaForm, mainMenuForm);

            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            // The only button on this form is wired to the handler named BackButton_Pressed.
            OKButton.Pressed += new EventHandler(BackButton_Pressed);
        }


        

        void BackButton_Pressed(object sender, EventArgs e)
        {           
            // The main menu is made visible and enabled again before activation brings it to the
            // front, so the user has a working screen once this form closes.
            mainMenuForm.Visible = true;
            mainMenuForm.Enabled = true;
            mainMenuForm.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Detaches the OK handler before disposing the button, then frees the picture box and
        /// closes through the shared helper.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (OKButton != null)
            {
                OKButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (OKButton != null)
            {
                OKButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);

            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
