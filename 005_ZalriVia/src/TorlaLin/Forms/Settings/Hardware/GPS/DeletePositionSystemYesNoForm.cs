/*
 * Asks the user to confirm deleting one position system, named by the string given to the
 * constructor. The constructor stores the main menu form and the name before
 * AddControlsAndCreateObjects runs, because that method draws the name and builds the buttons from
 * the main menu form. Yes deletes the named system through mainMenuForm.ex, and No skips the
 * deletion. Both then open a new PositionSystemsForm and dispose this form through
 * DisposeAndClose, which detaches the button handlers before disposing the controls.
 */
using ZalriVia;
using ZalriVia.Business.Entities;

using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings;

using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;

namespace TorlaLin.Forms.Settings.Hardware.GPS
{
    public class DeletePositionSystemYesNoForm : ZalriViaForm
    {
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;
        /// <summary>
        /// Name of the position system to delete. The same value is drawn in the question text and
        /// passed to the delete call, so what the user reads and what gets deleted match.
        /// </summary>
        private String sPositionSystemName;
        private System.ComponentModel.IContainer components;

        public DeletePositionSystemYesNoForm(MainMenuForm mainMenuFormIncoming, string sPositionSystemNameIncoming)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sPositionSystemName = sPositionSystemNameIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Draws the confirmation text with the position system name onto the form's graphics.
            // It runs after the standard window settings are applied and relies on
            // sPositionSystemName having been set in the constructor.
            mainMenuForm.gmc.drawStringMet.DrawDeleteYesNoText(Graphics_ZalriViaForm, sPositionSystemName, mainMenuForm);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            YesButton =mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);
        }

        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // The delete call returns before the list form is created, so the PositionSystemsForm
            // opened next is built only after the deletion.
            mainMenuForm.ex.DeletePositionSystem(sPositionSystemName, mainMenuForm);
            GoToProjectsForm();
            DisposeAndClose();
        }

        /// <summary>
        /// Opens the position systems list as a new visible, activated form. Both buttons return
        /// there, and the No path changes nothing first.
        /// </summary>
        private void GoToProjectsForm()
        {
            new PositionSystemsForm(mainMenuForm) { Visible = true }.Activate();
        }

        private void NoButton_Pressed(object sender, EventArgs e)
        {
            GoToProjectsForm();
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {

            // Handlers are detached first and the controls are disposed afterwards. The null
            // checks cover a button that was never created.
            if (YesButton != null)
            {
                YesButton.Pressed -= new EventHandler(YesButton_Pressed);
            }

            if (NoButton != null)
            {
                NoButton.Pressed -= new EventHandler(NoButton_Pressed);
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
            // The form itself is closed and disposed last, after its own controls have been
            // released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #region Codeplace for Visual Studio: no editing allowed.
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DeletePositionSystemYesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DeletePositionSystemYesNoForm";
            this.Text = "DeletePositionSystemYesNoForm";
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

    }
}
