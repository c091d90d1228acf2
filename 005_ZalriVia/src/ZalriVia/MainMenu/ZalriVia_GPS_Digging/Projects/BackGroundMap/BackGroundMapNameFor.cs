/*
 * Collects a name for a new background map on an on-screen keyboard and checks it against the
 * background map names already stored for the project. Next with a non-empty, unused name opens
 * the coordinate-source step with a map struct marked as lines made in ZalriVia, then closes this
 * form. Back returns to the make-or-import step. The project name, back target and return target
 * given to the constructor are passed on unchanged to whichever form comes next, so the wizard
 * keeps its context across steps.
 */
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap
{
    using ZalriVia.GraphicClasses;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Wizard step where the operator types a name for a new background map drawn as lines in
    /// ZalriVia.
    /// </summary>
    internal class BackGroundMapNameFor : ZalriViaForm
    {
        private IContainer components;
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private KeyBoard keyBoard;
        /// <summary>
        /// Back target and return target are held only to hand on to the next or previous wizard
        /// step. This form does not read them itself.
        /// </summary>
        private ToGoToWhenBackPushed toGoWhenBackPushed;
        private ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.ZalriViaProjectsValues.ToReturnTo toReturnTo;
        private string sProjectName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            base.ClientSize = new Size(0x27e, 0x1c7);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The fields must be set before AddControlsAndCreateObjects runs, because that method uses
        /// mainMenuForm at once.
        /// </summary>
        internal BackGroundMapNameFor(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, ToGoToWhenBackPushed toGoWhenBackPushedIncoming, ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
        {
            this.InitializeComponent();
            this.toGoWhenBackPushed = toGoWhenBackPushedIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.sProjectName = sProjectNameIncoming;
            this.toReturnTo = toReturnToIncoming;
            this.AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), base.Graphics_ZalriViaForm, this.mainMenuForm);

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(this.mainMenuForm, this);
            this.NextButton.Pressed += new EventHandler(this.NextButton_Pressed);
            // The keyboard is the only input control. Its Text is what NextButton_Pressed checks
            // and then uses as the new map's name.
            this.keyBoard = new KeyBoard(this, this.mainMenuForm.allTextStrings.BackGroundMap_BackGroundMap, this.mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first blocks repeated presses while the check runs. It is enabled
            // again only when the typed text is empty, since the other paths open a new form on
            // top.
            base.Enabled = false;
            if (this.keyBoard.Text != "")
            {
                // The check compares the typed text with every stored name using string ==, which
                // is ordinal and case-sensitive. For example, typing "Road" when "road" exists
                // counts as a new name.
                string[] allBackGroundMap = this.mainMenuForm.zalriViaProjectSettingsIO.ReadAllBackGroundMapNames(this.sProjectName);
                bool bMapAlreadyExist = false;
                for (int i = 0; i < allBackGroundMap.Length; i++)
                {
                    if (this.keyBoard.Text == allBackGroundMap[i])
                    {
                        bMapAlreadyExist = true;
                        break;
                    }
                }
                if (bMapAlreadyExist)
                {
                    // A duplicate name shows an error form over this one and leaves this form
                    // open.
                    new GeneralErrorForm(this, ErrorState.ProjectNameAlreadyExists) { Visible = true }.Activate();
                }
                else
                {
                    // The new map struct takes the typed name and the LinesMadeInZalriVia type,
                    // and the call is flagged as NewBackGroundMap for the next step.
                    new ChooseHowToGetCoordinateBackGroundMapForm(this.mainMenuForm, this.sProjectName, this.toGoWhenBackPushed, this.toReturnTo, new ZalriViaBackGroundMapStruct(this.keyBoard.Text, ZalriViaBackGroundMapStruct.TypeOfBackGround.LinesMadeInZalriVia), TypeOfCallBackGroundMap.NewBackGroundMap) { Visible = true }.Activate();
                    // This form closes only after the next form is active, so a window stays on
                    // screen throughout.
                    this.DisposeAndClose();
                }
            }
            else
            {
                base.Enabled = true;
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            new MakeInZalriViaOrImportBackGroundInfoForm(this.mainMenuForm, this.sProjectName, this.toGoWhenBackPushed, this.toReturnTo) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Handlers are detached before the buttons are disposed. Then the drawing surface, buttons
        /// and keyboard are released before the form itself closes. The null checks let this run
        /// even if setup stopped partway.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
            }
            if (base.PictureBox_ZalriViaForm != null)
            {
                base.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }
            if (this.keyBoard != null)
            {
                this.keyBoard.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
