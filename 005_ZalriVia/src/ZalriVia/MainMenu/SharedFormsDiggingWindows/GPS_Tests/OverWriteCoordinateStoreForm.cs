/*
 * Asks whether an existing coordinate store with the given project name should be overwritten. The
 * constructor keeps the calling name form, project name and flag, then draws the prompt and
 * tracking text and creates two buttons. Yes deletes the stored coordinate check for that name,
 * opens an ExcavatorOrRodForm for a new store and closes both forms. No brings the name form back
 * and closes only this prompt.
 */
#region

using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;

#endregion

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests
{
    internal class OverWriteCoordinateStoreForm : ZalriViaForm
    {
        private ZalriVia.GraphicClasses.PictureBoxButton YesButton;
        private ZalriVia.GraphicClasses.PictureBoxButton NoButton;
        /// <summary>
        /// The name form stays open behind this prompt and is either restored on No or closed on
        /// Yes.
        /// </summary>
        private CoordinateStoreNameForm zalriViaForm;
        private string sProjectName;
        /// <summary>
        /// Passed through unchanged to ExcavatorOrRodForm.
        /// </summary>
        private bool fromDigWarn;
        private System.ComponentModel.IContainer components;

        internal OverWriteCoordinateStoreForm(MainMenuForm mainMenuFormIncoming,
            CoordinateStoreNameForm zalriViaFormIncoming, string sProjectNameIncoming, bool fromDigWarn)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            zalriViaForm = zalriViaFormIncoming;
            sProjectName = sProjectNameIncoming;
            this.fromDigWarn = fromDigWarn;
            // Must run after the fields are set, because the prompt text uses sProjectName and
            // every helper call goes through mainMenuForm.
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            //create boring settings!
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // The prompt is the project name, a space, then the localized overwrite question.
            mainMenuForm.gmc.drawStringMet.DrawYesNoText(Graphics_ZalriViaForm,
                sProjectName + " " + mainMenuForm.allTextStrings.Project_AlreadyExistOverWrite, this.mainMenuForm);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm,
                mainMenuForm);

            YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
            YesButton.Pressed += new System.EventHandler(this.YesButton_Pressed);

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithOutCross(mainMenuForm, this);
            NoButton.Pressed += new System.EventHandler(this.NoButton_Pressed);
        }


        private void YesButton_Pressed(object sender, System.EventArgs e)
        {
            // remove old measurements and name!
            mainMenuForm.ex.DeleteCoordinateCheck(sProjectName);
            // The old data is deleted first, then the new form gets a fresh InfoToStoreCoordinate
            // carrying the same name.
            ExcavatorOrRodForm excavatorOrRodForm =
                new ExcavatorOrRodForm(mainMenuForm, new InfoToStoreCoordinate(sProjectName), fromDigWarn);
            excavatorOrRodForm.Visible = true;
            excavatorOrRodForm.Activate();
            // Both forms close only after the new form is shown and activated.
            zalriViaForm.DisposeAndClose();
            DisposeAndClose();
        }


        private void NoButton_Pressed(object sender, System.EventArgs e)
        {
            // Makes the name form visible, enabled and active again so a different name can be
            // entered.
            zalriViaForm.Visible = true;
            zalriViaForm.Enabled = true;
            zalriViaForm.Activate();

            DisposeAndClose();
        }

        internal override void DisposeAndClose()
        {
            // Removing a newly created delegate works because delegates compare equal by target
            // and method.
            if (YesButton != null) YesButton.Pressed -= new EventHandler(YesButton_Pressed);
            if (NoButton != null) NoButton.Pressed -= new EventHandler(NoButton_Pressed);

            // dispose all picturesboxes
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (YesButton != null) YesButton.Dispose();
            if (NoButton != null) NoButton.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not during finalization.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "OverWriteCoordinateStoreForm";
            this.Text = "OverWriteCoordinateStoreForm";
            this.ResumeLayout(false);
        }
    }
}
