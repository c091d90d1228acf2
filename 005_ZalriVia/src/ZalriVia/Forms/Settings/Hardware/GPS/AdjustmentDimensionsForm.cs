using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;

namespace ZalriVia.Forms.Settings.Hardware.GPS
{
    /// <summary>
    /// First step of a new local adjustment: a position adjustment (easting, northing and height)
    /// or a height-only adjustment. Next opens the first value of the chosen kind; the name step at
    /// the end stores it. Back returns to the adjustment list.
    /// </summary>
    public class AdjustmentDimensionsForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private OneColumnListBox listBox;
        private IContainer components;

        public AdjustmentDimensionsForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += NextButton_Pressed;
            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.AdjustmentType, string.Empty, mainMenuForm);
            listBox.AddItem(mainMenuForm.allTextStrings.AdjustmentPosition);
            listBox.AddItem(mainMenuForm.allTextStrings.AdjustmentHeightOnly);
            listBox.SelectedIndex = 0;
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            if (listBox.SelectedIndex == 0)
            {
                new EastingDetailsForm(mainMenuForm, "", "adjustmentdimensions") { Visible = true }.Activate();
            }
            else
            {
                new HeightDetailsForm(mainMenuForm, "", "adjustmentdimensions") { Visible = true }.Activate();
            }
            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            new AdjustmentsForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= NextButton_Pressed;
                NextButton.Dispose();
            }
            if (listBox != null)
            {
                listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(638, 455);
            Name = "AdjustmentDimensionsForm";
            Text = "AdjustmentDimensionsForm";
            ResumeLayout(false);
        }
    }
}
