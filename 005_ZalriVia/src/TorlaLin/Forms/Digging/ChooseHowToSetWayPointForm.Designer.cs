using ZalriVia.MainMenu;
namespace TorlaLin.Forms.Digging
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ZalriVia;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses;
    using TorlaLin.Forms;
    using TorlaLin.Forms.Calculators;
    using TorlaLin.Forms.Digging.Background;
    using TorlaLin.Forms.MainMenu;

    public class ChooseHowToSetWayPointForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private OneColumnListBox listBox;
        private PictureBoxButton NextButton;

        private System.ComponentModel.IContainer components = null;

        public ChooseHowToSetWayPointForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), base.Graphics_ZalriViaForm, this.mainMenuForm);
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
            this.NextButton.Pressed += new EventHandler(this.NextButton_Pressed);
            this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.GPS_WayToSetWayPoint + ":", "", this.mainMenuForm);
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Project_ProjectType);
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Project_FromFile);
            this.listBox.SelectedIndex = 0;
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            switch (this.listBox.SelectedIndex)
            {
                case 0:
                    new WayPointForm(this.mainMenuForm, CoordinateCalculatorForm.CoordinateCalcFormMode.OnlyXY) { Visible = true }.Activate();
                    break;

                case 2:
                    new WayPointForm(this.mainMenuForm, CoordinateCalculatorForm.CoordinateCalcFormMode.ProfileNumber) { Visible = true }.Activate();
                    break;

                case 1:
                    new BackGroundFilesForm(this.mainMenuForm, this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject) { Visible = true }.Activate();
                    break;
            }
            this.DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.mainMenuForm.StartRightDiggingFrom(false);
            this.DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
            }
            this.PictureBox_ZalriViaForm?.Dispose();
            this.BackButton?.Dispose();
            this.NextButton?.Dispose();
            this.listBox?.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }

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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseHowToSetWayPointForm";
            this.Text = "ChooseHowToSetWayPointForm";
            this.ResumeLayout(false);
        }
    }
}
