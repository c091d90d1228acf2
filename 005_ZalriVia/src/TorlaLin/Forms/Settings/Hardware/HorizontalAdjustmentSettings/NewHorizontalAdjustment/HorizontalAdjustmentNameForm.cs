/*
 * Asks for a name for a new horizontal adjustment on an on-screen keyboard and starts the value
 * entry steps. Next does nothing for an empty name and shows an error for a name that is already
 * stored. Otherwise it opens the values form on origin north with an all-zero parameter set and
 * the typed name, then closes. Back returns to the adjustment list.
 */
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TorlaLin.Forms.Settings.Hardware.HorizontalAdjustmentSettings.NewHorizontalAdjustment
{
    public class HorizontalAdjustmentNameForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;

        private PictureBoxButton NextButton;

        private KeyBoard keyBoard;

        private IContainer components;

        public HorizontalAdjustmentNameForm(MainMenuForm mainMenuFormIncoming)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), base.Graphics_ZalriViaForm, this.mainMenuForm);
            // The keyboard is created before the buttons, and its Text is the name that Next
            // reads.
            this.keyBoard = new KeyBoard(this, this.mainMenuForm.allTextStrings.String_Name, this.mainMenuForm, TorlaLin.DrawingClasses.GraphicClasses.KeyBoard.TypeOfKeyBoard.Regular);
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(this.mainMenuForm, this);
            this.NextButton.Pressed += new EventHandler(this.NextButton_Pressed);
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled first to block repeated presses. It is re-enabled only for an
            // empty name, so after a duplicate-name error it stays disabled while the error form,
            // given this form as its owner, is shown.
            this.Enabled = false;
            if (this.keyBoard.Text != "")
            {
                string[] allHorizontalAdjustmentNames = this.mainMenuForm.ex.GetAllHorizontalAdjustmentNames();
                bool flag = false;
                // The string comparison is ordinal and case-sensitive, so "Site" and "site" count
                // as different names.
                for (int i = 0; i < allHorizontalAdjustmentNames.Length; i++)
                {
                    if (this.keyBoard.Text != allHorizontalAdjustmentNames[i])
                    {
                        continue;
                    }
                    flag = true;
                    break;
                }
                if (flag)
                {
                    new GeneralErrorForm(this, ZalriVia.ErrorState.ProjectNameAlreadyExists)
                    {
                        Visible = true
                    }.Activate();
                }
                else
                {
                    // new HorizontalAdjustmentParameters() has every field at 0.0, the scale
                    // factor included. True is passed here, where the edit path passes false, and
                    // value entry starts at OriginNorth.
                    new HorizontalAdjustmentValuesForm(this.mainMenuForm, new HorizontalAdjustmentParameters(), true, HorizontalAdjustmentValuesForm.ValueToSet.OriginNorth, this.keyBoard.Text)
                    {
                        Visible = true
                    }.Activate();
                    this.DisposeAndClose();
                }
            }
            else
            {
                this.Enabled = true;
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Going back discards the typed name and reopens the adjustment list.
            new HorizontalAdjustmentForm(this.mainMenuForm)
            {
                Visible = true
            }.Activate();
            this.DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            // Handlers are detached before the buttons are disposed, and the keyboard is disposed
            // too, each only if not null.
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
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

        protected override void Dispose(bool disposing)
        {
            if ((!disposing ? false : this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This uses the same DPI scaling and 638 by 455 client size as the other forms in this
        /// folder.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            base.AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(638, 455);
            base.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }
    }
}
