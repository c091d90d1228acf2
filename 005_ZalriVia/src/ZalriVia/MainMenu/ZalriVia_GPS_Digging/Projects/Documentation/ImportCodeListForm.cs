/*
 * Lists candidate code-list files and imports the one the user selects. The list shows only file
 * names, and list index i stands for projectFiles[i], so a selection maps straight to a full path.
 * Use reads the whole file, parses it as CSV into a new code list named after the file without its
 * extension, stores it through the project settings, and then returns to the code list editing
 * form. A file that fails to parse opens an error form and keeps this form open. The project,
 * documentation, return-target and digging-form arguments are held only so they can be passed back
 * to the code list editing form.
 */
using System;
using System.Windows.Forms;
using ClassDefinitions;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;


namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation
{
    /// <summary>
    /// Original GPSDig form
    /// </summary>
    internal class ImportCodeListForm : ZalriViaForm
    {
        

        #region VARIOUS OBJECTS AND VARIABLES

        private System.ComponentModel.IContainer components;

        private PictureBoxButton BackButton;
        private PictureBoxButton UseButton;

        private OneColumnListBox listBox;

        private ToGoToWhenBackPushed toGoToWhenBackPushed;

        private ZalriViaProjectsValues.ToReturnTo toReturnTo;

        /// <summary>
        /// Full paths of the files on offer. Their order must match the list box items, because
        /// UseButton_Pressed indexes this array with the selected list index.
        /// </summary>
        private string[] projectFiles;

        private string sProjectName;
        private string sDocumentationName;
        /// <summary>
        /// Not used here apart from being passed on to AlterCodeListForm.
        /// </summary>
        private ZalriVia_DiggingForm dummyGPSDig;

        #endregion

        #region CONSTRUCTOR AND ADDCONTROLS

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CodeListActionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = " ImportCodeListForm";
            this.Text = " ImportCodeListForm";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// constructor
        /// </summary>
        internal ImportCodeListForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, 
            string sProjectNameIncoming, string sDocumentationNameIncoming,
            ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, ZalriVia_DiggingForm dummyGPSDigIncoming, string [] projectFiles)
        {
            
            InitializeComponent();

            // The array is stored as given, so the caller's reference is shared with this form.
            this.projectFiles = projectFiles;

            this.dummyGPSDig = dummyGPSDigIncoming;
            this.toReturnTo = toReturnToIncoming;
            this.mainMenuForm = mainMenuFormIncoming;

            this.toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;

            this.sProjectName = sProjectNameIncoming;
            this.sDocumentationName = sDocumentationNameIncoming;

            AddControlsAndCreateObjects();

        }
        internal override void AddControlsAndCreateObjects()
        {

            //does not have individual settings
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);


            //BackButton
            this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            //UseButton
            this.UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            this.UseButton.Pressed += new EventHandler(UseButton_Pressed);

            // The list box is filled before index 0 is selected, so the first file starts out
            // selected.
            listBox = new OneColumnListBox(this, mainMenuForm);
            InitalizeOneGPSListBox();
            listBox.SelectedIndex = 0;

        }
        private void UseButton_Pressed(object sender, EventArgs e)
        {
            
            CodeListClass codeListClass = new CodeListClass(0);

            // The file name without its extension becomes the code list name, so "roads.csv" gives
            // the name "roads".
            codeListClass.Name = System.IO.Path.GetFileNameWithoutExtension(projectFiles[listBox.SelectedIndex]);
            // ImportFromCSV reports success as a bool. The code list is stored and the form
            // switches only when it returns true.
            if (codeListClass.ImportFromCSV(UseFulIOMethods.GetAllTextFromFile(projectFiles[listBox.SelectedIndex])))
            {
                mainMenuForm.zalriViaProjectSettingsIO.StoreCodeList(codeListClass);
                new AlterCodeListForm(mainMenuForm, toGoToWhenBackPushed, sProjectName, sDocumentationName, toReturnTo, dummyGPSDig) { Visible = true }.Activate();
                this.DisposeAndClose();
            }
            else
            {
                // After a parse failure this form stays open and enabled, so the user can pick
                // another file.
                new GeneralErrorForm(this, ErrorState.NotValid) { Visible = true }.Activate();
            }

        }

        private void InitalizeOneGPSListBox()
        {
            // Adding items in array order keeps each list index equal to its projectFiles index.
            for (int loopstrings = 0; loopstrings < projectFiles.Length; loopstrings++)
            {

                listBox.AddItem(System.IO.Path.GetFileName(projectFiles[loopstrings]));
            }
        }

        /// <summary>
        /// Eventhandler returning to the code list form
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {

            // Back returns to the code list editing form with the same context and without
            // importing anything.
            new AlterCodeListForm(mainMenuForm,
                toGoToWhenBackPushed,
                sProjectName,
                sDocumentationName,
                toReturnTo,
                 dummyGPSDig){Visible = true}.Activate();
            this.DisposeAndClose();
        }

        #endregion

        #region disposal of variart GPSDig form objects

        /// <summary>
        /// Handlers are removed before the buttons are disposed, then the list box is released, and
        /// the form closes last.
        /// </summary>
        internal override void DisposeAndClose()
        {
            //delegate unregistration

            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (this.UseButton != null)
            {
                this.UseButton.Pressed -= new EventHandler(UseButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            //disposal
            if (BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (UseButton != null)
            {
                this.UseButton.Dispose();
            }




            if (listBox != null)
            {
                this.listBox.Dispose();
            }


            UseFulDisposeMethods.CloseAndDispose(this);



        }
        #endregion
    }
}
