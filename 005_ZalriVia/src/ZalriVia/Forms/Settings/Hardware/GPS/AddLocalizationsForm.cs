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
    /// Import of a localization: the operator picks the kind of file (a localizer XML file or a
    /// Trimble DC file), and Next lists the files of that kind on the USB drive. Back returns to
    /// the localization list.
    /// </summary>
    public class AddLocalizationsForm : ZalriViaForm
    {
        /// <summary>
        /// File kinds as ListLocalizationFilesForm and CustomLocalizationForm name them.
        /// </summary>
        private static readonly string[] fileTypes = { "LocalizerXML", "Trimble DC" };

        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private OneColumnListBox listBox;
        private IContainer components;

        public AddLocalizationsForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
            NextButton.Pressed += NextButton_Pressed;
            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.LocalizationAdd, string.Empty, mainMenuForm);
            for (int i = 0; i < fileTypes.Length; i++)
            {
                listBox.AddItem(fileTypes[i]);
            }
            listBox.SelectedIndex = 0;
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            new ListLocalizationFilesForm(mainMenuForm, fileTypes[listBox.SelectedIndex]) { Visible = true }.Activate();
            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            new LocalizationsForm(mainMenuForm) { Visible = true }.Activate();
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
            Name = "AddLocalizationsForm";
            Text = "AddLocalizationsForm";
            ResumeLayout(false);
        }
    }
}
