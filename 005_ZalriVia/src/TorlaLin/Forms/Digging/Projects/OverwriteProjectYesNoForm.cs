/*
 * Asks whether an existing project should be overwritten and reports the answer through
 * DialogResult. The prompt joins projectName with the translated 'already exists, overwrite' text.
 * Yes sets OK and No sets No, and each then tears the form down through DisposeAndClose.
 */
namespace TorlaLin.Forms.Digging.Projects
{
    using ZalriVia;
    using TorlaLin.Controls;
    using TorlaLin.Forms.MainMenu;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class OverwriteProjectYesNoForm : ZalriViaForm
    {
        //Buttons
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;

        /// <summary>
        /// Shown at the start of the prompt, followed by a space and the translated question.
        /// </summary>
        private string projectName;

        #region Constructors and destructors
        /// <summary>
        /// projectName must be stored before AddControlsAndCreateObjects, which draws it into the
        /// prompt.
        /// </summary>
        public OverwriteProjectYesNoForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, string projectName)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.projectName = projectName;
            this.AddControlsAndCreateObjects();
        }

        #endregion


        #region Other methods
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawYesNoText(Graphics_ZalriViaForm, projectName + " " + mainMenuForm.allTextStrings.Project_AlreadyExistOverWrite, mainMenuForm);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(this.YesButton_Pressed);

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithOutCross(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(this.NoButton_Pressed);
        }

        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // The result is set before DisposeAndClose so it is already in place when the form
            // closes.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.DisposeAndClose();
        }

        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // Same order as Yes, with No as the result.
            this.DialogResult = System.Windows.Forms.DialogResult.No;
            this.DisposeAndClose();
        }



        #endregion


        #region Dispose

        /// <summary>
        /// Clean up all used resources and events / handlers
        /// </summary>
        public override void DisposeAndClose()
        {


            // Handlers are detached before the buttons are disposed; removal with a new delegate
            // matches on target and method.
            if (YesButton != null)
            {
                YesButton.Pressed -= new EventHandler(this.YesButton_Pressed);
            }
            if (NoButton != null)
            {
                NoButton.Pressed -= new EventHandler(this.NoButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (YesButton != null)
            {
                YesButton.Dispose();
            }
            if (NoButton != null)
            {
                NoButton.Dispose();
            }



            // Closing and disposing the form itself comes last, after its picture box and buttons
            // are released.
            UseFulDisposeMethods.CloseAndDispose(this);


        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }

        #endregion


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "OverwriteProjectYesNoForm";
            this.Text = "OverwriteProjectYesNoForm";
            this.ResumeLayout(false);

        }
        #endregion

    }
}
