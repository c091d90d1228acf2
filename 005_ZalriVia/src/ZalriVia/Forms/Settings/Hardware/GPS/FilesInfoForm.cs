/*
 * Shows details of one file in the first dependency folder as a two-column list titled with the
 * file name: whether the current localization uses it, its size and its last write date. Back
 * returns to FilesDetailsForm, which lists the folder again.
 */
using ZalriVia.Geodesy;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;

namespace ZalriVia.Forms.Settings.Hardware.GPS
{
    public class FilesInfoForm : ZalriViaForm
    {
        #region Fields
        private TorlaLin.Controls.PictureBoxButton BackButton;

        private string fileName;
        private TwoColumnListBox listBox;
        private string filepath;
        private IContainer components;
        #endregion Fields

        #region Constructors
        public FilesInfoForm(MainMenuForm mainMenuFormIncoming, string selectedFileName) : base()
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            fileName = selectedFileName;
            // The same folder FilesDetailsForm lists, so fileName resolves to the file selected
            // there.
            filepath = DependencyManager.DependenciesPaths[0];

            AddControlsAndCreateObjects();
        }
        #endregion Constructors

        #region Methods

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                BackButton.Pressed += BackButton_Pressed;


                listBox = new TwoColumnListBox(this, fileName, string.Empty, mainMenuForm);

                // Rows go in pairs: AddItem adds a label in the first column and the following
                // AddItemSecondColum fills its value.
                listBox.AddItem(mainMenuForm.allTextStrings.Navigation_InUse);
                listBox.AddItemSecondColum(IsFileInUse() ? mainMenuForm.allTextStrings.Navigation_Yes : mainMenuForm.allTextStrings.Navigation_No);
                listBox.AddItem(mainMenuForm.allTextStrings.Navigation_Size);
                // Size in bytes from FileInfo.Length, rendered through DataSizeFormatInfo with the
                // culture of the selected language; FileInfo.Length throws FileNotFoundException
                // if the file is gone.
                listBox.AddItemSecondColum(string.Format(new DataSizeFormatInfo(LocalizationsForm.GetSelectedCulture(this.mainMenuForm.allTextStrings.SelectedLanguage)), "{0}", new FileInfo(filepath +"\\"+ fileName).Length));
                listBox.AddItem(mainMenuForm.allTextStrings.Navigation_Date);
                // Last write time in local time, written as year-month-day with the invariant
                // culture so it reads the same in every language.
                listBox.AddItemSecondColum(new FileInfo(filepath +"\\" + fileName).LastWriteTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));

                listBox.DrawListBox();
            }
            catch (OutOfMemoryException)
            {

            }

        }


        private bool IsFileInUse()
        {
            // Exact, case-sensitive name match against the current localization's dependencies,
            // the same test FilesDetailsForm uses to choose its delete question.
            return mainMenuForm.localization.Dependencies.Where(dependency => dependency.FileName == fileName).Any();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            var dependFilesForm = new FilesDetailsForm(this.mainMenuForm) { Visible = true };
            dependFilesForm.Activate();
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Dispose();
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FilesInfoForm";
            this.Text = "FilesInfoForm";
            this.ResumeLayout(false);
        }

        #endregion Methods
    }
}
