/*
 * Lets the user type a name for a new Helmert transformation on an on-screen keyboard and checks
 * it against the names already stored before moving on. Next ignores an empty entry and looks the
 * text up in mainMenuForm.ex.GetAllHelmertNames. It then either shows an error or opens
 * TYpeOfEllipsoideForm with the name. Back returns to HelmertForm without the name. Each step that
 * leaves this form opens the next form first and then calls DisposeAndClose, which detaches the
 * button handlers before disposing the buttons and the keyboard.
 */
using ZalriVia;
using ZalriVia.Business.Entities;

using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware;

using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Forms.Settings.Hardware.NoPredefinedProjectionsForm.NewProjection;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using static TorlaLin.Mathematics.LocalTransformations.HelmertTransformation;
using static TorlaLin.Mathematics.LocalTransformations.Helmert2DTransformation;

namespace TorlaLin.Forms.Settings.Hardware.HelmertSettings.NewHelmert
{
    public class HelmertNameForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        /// <summary>
        /// On-screen keyboard whose Text holds the name typed so far. It is built with the
        /// String_Name caption and the regular layout.
        /// </summary>
        private KeyBoard keyBoard;
        private System.ComponentModel.IContainer components;

        public HelmertNameForm(MainMenuForm mainMenuFormIncoming)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.String_Name, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form blocks further presses while the name is checked. Only the
            // empty-name path turns it back on in this method.
            this.Enabled = false;
            if (keyBoard.Text != "")
            {
                // The comparison is exact and case-sensitive, because string == is ordinal. For
                // example, with stored names "Site" and "Road", typing "Site" is rejected while
                // "site" passes.
                String[] sAllNames =  mainMenuForm.ex.GetAllHelmertNames();
                bool bNameExists = false;
                for (int i = 0; i < sAllNames.Length; i++)
                {
                    if (keyBoard.Text == sAllNames[i])
                    {
                        bNameExists = true;
                        break;
                    }
                }

                // On a duplicate, the error form receives this form, and this form stays open.
                // Enabled is not set back to true in this method.
                if (bNameExists)
                {
                    new GeneralErrorForm(this, ErrorState.ProjectNameAlreadyExists) { Visible = true }.Activate();
                }
                else
                {
                    // The true flag and the typed name go to the ellipsoid step.
                    // TYpeOfhelmertForm's Back button reopens that step with the same two
                    // arguments.
                    new TYpeOfEllipsoideForm(mainMenuForm, true, keyBoard.Text) { Visible = true }.Activate();
                    DisposeAndClose();
                }
            }
            else
            {
                // An empty entry does nothing beyond re-enabling the form, so the user can keep
                // typing.
                this.Enabled = true;
            }
        }


        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Back opens HelmertForm and does not keep the typed name.
            new HelmertForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {

            // Handlers are removed before the buttons are disposed. Unlike the delete confirmation
            // form, this form also disposes its keyboard.
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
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
        #endregion
        #endregion

    }
}
