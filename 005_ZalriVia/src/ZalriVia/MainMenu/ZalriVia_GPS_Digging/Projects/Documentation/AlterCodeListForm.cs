/*
 * Lists the stored documentation code list and lets the user view, add, delete or import entries.
 * AddControlsAndCreateObjects reads the code list before PopulateListBox needs it, and each
 * SingleCodeList is added to a two-column list box that keeps the entry as the item tag. View and
 * New open the documentation info form with or without the selected entry. Delete removes the
 * entry, stores the list and rebuilds the list box, and CSV import looks for files on USB and
 * opens the import form. The navigation values from the constructor are passed unchanged to every
 * window opened from here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;

using ClassDefinitions;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using ZalriViaIOMethods;
using CalriLio;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using TorlaLin.Forms.Digging.Documentation;
using TorlaLin.Forms.Digging.Projects;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation
{
    class AlterCodeListForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;

        #region Variables

        /// <summary>
        /// This form does not use the navigation values itself; it hands them on to each window it
        /// opens.
        /// </summary>
        ToGoToWhenBackPushed toGoToWhenBackPushed;

        ZalriViaProjectsValues.ToReturnTo toReturnTo;

        TwoColumnListBox listBox;

        PictureBoxButton BackButton;
        PictureBoxButton DetailsButton;
        PictureBoxButton NewButton;
        PictureBoxButton DeleteButton;
        PictureBoxButton CsvImportButton;

        /// <summary>
        /// Passed through unchanged to the next forms; this form makes no call on it.
        /// </summary>
        global::ZalriVia.Forms.DiggingFormBase dummyGPSDig;

        string
            sProjectName,
            sDocumentationName;

        /// <summary>
        /// Loaded in AddControlsAndCreateObjects, then changed in place by DeleteButton_Pressed and
        /// written back.
        /// </summary>
        ZalriVia.Business.Entities.CodeList codeListClass;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "AlterCodeListForm";
            this.Text = "AlterCodeListForm";
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// mainMenuForm must be set before AddControlsAndCreateObjects, which reads the code list
        /// through it.
        /// </summary>
        internal AlterCodeListForm(
            MainMenuForm mainMenuFormIncoming,
            ToGoToWhenBackPushed toGoToWhenBackPushedIncoming,
            string sProjectNameIncoming,
            string sDocumentationNameIncoming,
            ZalriViaProjectsValues.ToReturnTo toReturnToIncoming,
            global::ZalriVia.Forms.DiggingFormBase dummyGPSDigIncoming)
        {
            InitializeComponent();
            this.dummyGPSDig = dummyGPSDigIncoming;
            this.toReturnTo = toReturnToIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
            this.sProjectName = sProjectNameIncoming;
            this.sDocumentationName = sDocumentationNameIncoming;

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.codeListClass = mainMenuForm.zalriViaProjectSettingsIO.ReadCodeList();

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm,
                mainMenuForm);

            this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            this.DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
            this.DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);

            this.DeleteButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
            this.DeleteButton.Pressed += new EventHandler(DeleteButton_Pressed);

            // The CSV import button shows only an image and takes its place from the regular
            // bottom-right button layout.
            this.CsvImportButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                this,
                this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 1),
                CalriLio.PNGImageNamed.import1(),
                "");
            this.CsvImportButton.Pressed += new EventHandler(CsvImportButton_Pressed);

            this.NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
            this.NewButton.Pressed += new EventHandler(NewButton_Pressed);

            this.listBox = new TwoColumnListBox(this, mainMenuForm);
            this.listBox.FirstSmallHeading = mainMenuForm.allTextStrings.Documentation_Category + ":";
            this.listBox.SecondSmallHeading = mainMenuForm.allTextStrings.Documentation_Description + "(" + mainMenuForm.allTextStrings.Documentation_EnterCode + "):";

            PopulateListBox();
        }

        /// <summary>
        /// Appends every code list entry, so callers must clear the list box first or entries are
        /// duplicated. With entries the first one is selected; with none, the empty list is drawn
        /// and Delete and View are hidden, since both read itemTag at SelectedIndex.
        /// </summary>
        void PopulateListBox()
        {
            for (int i = 0; i < codeListClass.CodeLists.Count; i++)
            {
                listBox.AddItem(codeListClass.CodeLists[i]);
            }
            if (listBox.NumberOfItems > 0)
            {
                listBox.SelectedIndex = 0;
            }
            else
            {
                listBox.DrawListBox();
                DeleteButton.Visible = false;
                DetailsButton.Visible = false;
            }
        }

        /// <summary>
        /// Searches the USB stick for CSV files, with the ref results starting as false, 0 and an
        /// empty array. A missing USB stick shows one error and no files shows another, and both
        /// leave this form open. Only when at least one file is found does it open the import form
        /// with the found list and close itself.
        /// </summary>
        void CsvImportButton_Pressed(object sender, EventArgs e)
        {
            bool bUSBFound = false;
            int numberOfFilesFound = 0;
            string[] saListOfProjectFilesOnUSB = new string[0];

            TorlaLin.Backup.BackupImportMethods.SearchForCSVFilesToImportToZalriVia(
                mainMenuForm,
                ref bUSBFound,
                ref numberOfFilesFound,
                ref saListOfProjectFilesOnUSB);

            if (!bUSBFound)
            {
                new GeneralErrorForm(this, ErrorState.NoUSBAttached) { Visible = true }.Activate();
            }
            else
            {
                if (numberOfFilesFound < 1)
                {
                    new GeneralErrorForm(this, ErrorState.NoFilesFound) { Visible = true }.Activate();
                }
                else
                {
                    //Go on
                    new ImportCodeListForm(
                        mainMenuForm,
                        toGoToWhenBackPushed,
                        sProjectName,
                        sDocumentationName,
                        toReturnTo,
                        dummyGPSDig,
                        saListOfProjectFilesOnUSB) { Visible = true }.Activate();

                    DisposeAndClose();
                }
            }
        }

        /// <summary>
        /// Removes the selected entry by reference from the in-memory list, saves the whole list,
        /// then clears and refills the list box. After the last entry is removed, PopulateListBox
        /// hides Delete and View.
        /// </summary>
        void DeleteButton_Pressed(object sender, EventArgs e)
        {
            this.codeListClass.CodeLists.Remove((ZalriVia.Business.Entities.CodeList.SingleCodeList)listBox.itemTag[listBox.SelectedIndex]);

            mainMenuForm.zalriViaProjectSettingsIO.StoreCodeList(this.codeListClass);

            listBox.RemoveAllItems();

            PopulateListBox();
        }

        /// <summary>
        /// Opens the info form for the selected entry; the list holds at least one item here,
        /// because PopulateListBox hides this button when the list is empty.
        /// </summary>
        void DetailsButton_Pressed(object sender, EventArgs e)
        {
            new CreateNewDocumentationInfoForm(
                mainMenuForm,
                toGoToWhenBackPushed,
                sProjectName,
                sDocumentationName,
                toReturnTo,
                dummyGPSDig,
                (ZalriVia.Business.Entities.CodeList.SingleCodeList)listBox.itemTag[listBox.SelectedIndex]) { Visible = true }.Activate();

            DisposeAndClose();
        }

        void NewButton_Pressed(object sender, EventArgs e)
        {
            // Opens the same info form without an entry, for creating a new one.
            new CreateNewDocumentationInfoForm(
                mainMenuForm,
                toGoToWhenBackPushed,
                sProjectName,
                sDocumentationName,
                toReturnTo,
                dummyGPSDig) { Visible = true }.Activate();
            DisposeAndClose();
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Returns to the documentation entry form with the same navigation values.
            UsefulFormClasses.GoToEnterDocumentationForm(
                mainMenuForm,
                toGoToWhenBackPushed,
                sProjectName,
                sDocumentationName,
                toReturnTo,
                dummyGPSDig);

            DisposeAndClose();
        }


        /// <summary>
        /// Unhooks all five button handlers before disposing the picture box and buttons, then
        /// closes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (NewButton != null)
            {
                NewButton.Pressed -= new EventHandler(NewButton_Pressed);
            }
            if (this.BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (this.CsvImportButton != null)
            {
                CsvImportButton.Pressed -= new EventHandler(CsvImportButton_Pressed);
            }

            if (this.DeleteButton != null)
            {
                DeleteButton.Pressed -= new EventHandler(DeleteButton_Pressed);
            }

            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (this.DeleteButton != null)
            {
                DeleteButton.Dispose();
            }

            if (this.CsvImportButton != null)
            {
                CsvImportButton.Dispose();
            }

            if (this.BackButton != null)
            {
                BackButton.Dispose();
            }

            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }

            if (NewButton != null)
            {
                NewButton.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
