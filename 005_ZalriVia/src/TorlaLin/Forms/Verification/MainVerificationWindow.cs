using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Troubleshooting;
using TorlaLin.Forms.Verification.DetailWindows;
using TorlaLin.Forms.Verification.Verify_Wizard;
using ZalriVia;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;

namespace TorlaLin.Forms.Verification
{
    /// <summary>
    /// Verification menu, opened from the digging windows and shown again when a verify or
    /// troubleshooting wizard ends. The first row starts the verify wizard (bucket tip on the
    /// ground, then lifted, extended and taken in), the second the troubleshooting tests. Details
    /// explains both; Back returns to the digging window of the current mode.
    /// </summary>
    public class MainVerificationWindow : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton SelectButton;
        private PictureBoxButton DetailsButton;
        private OneColumnListBox listBox;
        private IContainer components;

        public MainVerificationWindow(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
            SelectButton.Pressed += SelectButton_Pressed;
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += DetailsButton_Pressed;

            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Verify_Verify, "", mainMenuForm);
            listBox.AddItem(mainMenuForm.allTextStrings.Verify_Verify);
            listBox.AddItem(mainMenuForm.allTextStrings.Troubleshoot_Troubleshoot);
            listBox.SelectedIndex = 0;
        }

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            if (listBox.SelectedIndex == 0)
            {
                new SetBuckettipOnGroundForm(mainMenuForm, PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark, new Vector3(), 0f, FromYesNoForm_Or_Menu.Menu)
                {
                    Visible = true
                }.Activate();
            }
            else
            {
                new MainTroubleshoot_form(mainMenuForm)
                {
                    Visible = true
                }.Activate();
            }
            DisposeAndClose();
        }

        /// <summary>
        /// The details form enables and activates this window again when it closes.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            new VerifyAndTroubleShootDetailForm(mainMenuForm, this)
            {
                Visible = true
            }.Activate();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            mainMenuForm.StartRightDiggingFrom(false);
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
                BackButton.Dispose();
            }
            if (SelectButton != null)
            {
                SelectButton.Pressed -= SelectButton_Pressed;
                SelectButton.Dispose();
            }
            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= DetailsButton_Pressed;
                DetailsButton.Dispose();
            }
            if (listBox != null)
            {
                listBox.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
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
            AutoScaleDimensions = new SizeF(96f, 96f);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(638, 455);
            Name = "MainVerificationWindow";
            Text = "MainVerificationWindow";
            ResumeLayout(false);
        }
    }
}
