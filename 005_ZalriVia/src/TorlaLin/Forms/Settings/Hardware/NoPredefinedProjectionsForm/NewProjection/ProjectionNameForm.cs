/*
 * First wizard step for a new projection: the user types a name on an on-screen keyboard. Next
 * rejects an empty name by doing nothing. It shows an error form when the name, with a fixed
 * suffix added, matches a stored projection name. Otherwise it starts the projection type step
 * with a fresh parameter set and wizard mode on. Back returns to the predefined projection list.
 */
using System;
using System.ComponentModel;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses;
using static TorlaLin.Forms.Settings.Hardware.NoPredefinedProjectionsForm.NewProjection.ProjectionValuesForm;

namespace TorlaLin.Forms.Settings.Hardware.NoPredefinedProjectionsForm.NewProjection
{
    public class ProjectionNameForm : ZalriViaForm
    {
        #region PICTUREBOX BUTTONS

        private TorlaLin.Controls.PictureBoxButton BackButton;
        private TorlaLin.Controls.PictureBoxButton NextButton;

        #endregion //PICTUREBOX BUTTONS

        #region OTHER GUI ELEMENTS

        /// <summary>
        /// On-screen keyboard; its Text is the name being entered.
        /// </summary>
        private KeyBoard keyBoard;

        #endregion //OTHER GUI ELEMENTS

        #region CONSTRUCTOR

        /// <summary>
        /// ProjectionNameForm Konstruktor
        /// </summary>
        /// <param name="mainMenuFormIncoming">Hauptklasse</param>
        public ProjectionNameForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.String_Name, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
        }

        #endregion //CONSTRUCTOR

        #region BUTTON EVENTS

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled while the press is handled. It is enabled again only on the
            // empty-text path below.
            this.Enabled = false;

            //TEXT ISN´T EMPTY
            if (keyBoard.Text != "")
            {
                #region NEW NAME IS TAKEN ALREADY -> SHOW ERROR MESSAGE

                // All stored names are fetched and compared one by one; the loop stops at the
                // first match.
                string[] allProNames = mainMenuForm.ex.GetAllProjectionNames();
                bool bProjectionNameAlreadyExists = false;

                for (int i = 0; i < allProNames.Length; i++)
                {
                    // A stored name is compared with the typed text plus this literal suffix, not
                    // with the bare text.
                    if (keyBoard.Text + "Projecti5*onEnd3ing1" == allProNames[i])
                    {
                        bProjectionNameAlreadyExists = true;
                        break;
                    }
                }

                // A duplicate name opens the error form with this form as its first argument. This
                // form stays open and disabled.
                if (bProjectionNameAlreadyExists == true)
                {
                    new Forms.Digging.Projects.GeneralErrorForm(this, ZalriVia.ErrorState.ProjectNameAlreadyExists) { Visible = true }.Activate();
                }

                #endregion //NEW NAME IS TAKEN ALREADY -> SHOW ERROR MESSAGE

                else
                {
                    // The typed name and a new ProjectionParameters(false) go to the type step
                    // with the wizard flag true. This form closes only on this path.
                    new TYpeOfProjectionForm(mainMenuForm, keyBoard.Text, true, new ProjectionValuesForm.ProjectionParameters(false)) { Visible = true }.Activate();
                    DisposeAndClose();
                }
            }
            else
            {
                // With empty text nothing happens except re-enabling the form, so the user can
                // keep typing.
                this.Enabled = true;
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Back leaves the wizard for the predefined projection list and drops the typed name.
            new ZalriVia.MainMenu.Settings.Hardware.GPS.PredefinedProjectionForm(mainMenuForm, 0, false) { Visible = true }.Activate();
            DisposeAndClose();
        }

        #endregion //BUTTON EVENTS

        #region CLOSING & DISPOSING METHODS

        /// <summary>
        /// Handlers are detached before the buttons, keyboard and picture box are disposed. Null
        /// checks cover controls that were never created.
        /// </summary>
        public override void DisposeAndClose()
        {
            //GUI ELEMENTS
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (NextButton != null)
            {
                NextButton.Dispose();
            }

            if (keyBoard != null)
            {
                keyBoard.Dispose();
            }

            // The form is closed and disposed after its controls.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ChooseTypeOfZalriViaWorkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;

        #endregion

    }
}
