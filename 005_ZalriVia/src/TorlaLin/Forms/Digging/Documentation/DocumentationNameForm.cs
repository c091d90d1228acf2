/*
 * Creates a new documentation for a project, either at once under a fixed name or from a name
 * typed on the on-screen keyboard. With forcedNew, the constructor tries the project name plus "_"
 * plus the localized AsBuilt text. On success it hands over to the enter-documentation form and
 * returns before any control is built. Otherwise, or when that name already exists, the keyboard
 * with Back and Save is shown. SaveAsBuiltOK is the shared path: it rejects a listed name, else
 * creates the documentation and moves on.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses.ZalriViaProjectsValues;
using ZalriVia;
using ZalriVia.Forms;

namespace TorlaLin.Forms.Digging.Documentation
{

    /// <summary>
    /// Lets the user enter the name of a new documentation.
    /// </summary>
    public class DocumentationNameForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        /// <summary>
        /// Chooses where Back leads: true opens the documentations list, false returns to the
        /// digging form.
        /// </summary>
        private readonly bool bFromEnterDocumentation; 
        private readonly DiggingFormBase dummyGPSDig;
        private KeyBoard keyBoard;
        private PictureBoxButton SaveButton;

        private readonly string sProjectName;
        private readonly ToGoToWhenBackPushed toGoWhenBackPushed;
        private readonly ToReturnTo toReturnTo;
        private IContainer components;

        public DocumentationNameForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoWhenBackPushedIncoming,
                                     string sProjectNameIncoming, string sDocumentationNameIncoming, bool bFromEnterDocumentationIncoming, ToReturnTo toReturnToIncoming, DiggingFormBase dummyGPSDigIncoming, bool forcedNew)
        {
            InitializeComponent();
            dummyGPSDig = dummyGPSDigIncoming;
            toReturnTo = toReturnToIncoming;
            mainMenuForm = mainMenuFormIncoming;
            toGoWhenBackPushed = toGoWhenBackPushedIncoming;

            sProjectName = sProjectNameIncoming;
            bFromEnterDocumentation = bFromEnterDocumentationIncoming;
            // Example: project "P1" with an AsBuilt text of "AsBuilt" gives "P1_AsBuilt". If that
            // name is already listed, SaveAsBuiltOK shows the error form and returns false, so
            // construction goes on and the user can type another name.
            if (forcedNew && SaveAsBuiltOK(sProjectName + "_" + mainMenuForm.allTextStrings.Documentation_AsBuilt, forcedNew))
            {
                // On success SaveAsBuiltOK has already closed this form, so building controls
                // after it would work on a disposed form.
                return;
            }
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Returns false and creates nothing when docName is already in the list from
        /// ReadAllDocumentationOnZalriVia. The comparison is an exact, case-sensitive string match,
        /// so "p1_asbuilt" counts as a different name from "P1_AsBuilt".
        /// </summary>
        private bool SaveAsBuiltOK(string docName, bool forcedNew)
        {
            // Read without a project argument, so the check is against whatever this call returns,
            // not a list filtered to sProjectName here.
            var allDocumentations = mainMenuForm.zalriViaProjectSettingsIO.ReadAllDocumentationOnZalriVia();
            var sameDocumentationAlreadyExists = false;
            // An empty list leaves the flag false, so any name is accepted.
            for (int i = 0; i < allDocumentations.Length; i++)
            {
                if (allDocumentations[i] == docName)
                {
                    sameDocumentationAlreadyExists = true;
                    break;
                }
            }
            if (sameDocumentationAlreadyExists)
            {
                // This form stays open under the error form so another name can be tried.
                var generalErrorForm = new GeneralErrorForm(this, ErrorState.DocNameAlreadyExists) { Visible = true };
                generalErrorForm.Activate();
                return false;
            }
            // Created before any navigation, so the next form opens on a documentation that
            // already exists.
            mainMenuForm.zalriViaProjectSettingsIO.CreateNewDocumentation(sProjectName, docName, mainMenuForm);
            if (forcedNew)
            {
                // A forced creation goes straight into the new documentation; a typed name goes
                // back to the documentations list instead.
                UsefulFormClasses.GoToEnterDocumentationForm(mainMenuForm, toGoWhenBackPushed, sProjectName, docName, toReturnTo, dummyGPSDig);
                DisposeAndClose();
            }
            else
            {
                var documenationsForm = new DocumenationsForm(mainMenuForm, sProjectName, dummyGPSDig) { Visible = true };
                documenationsForm.Activate();
                DisposeAndClose();
            }
            return true;
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            // Titled with the enter-name prompt; its Text is what SaveButton_Pressed reads.
            keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.Project_EnterDocname, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Pressed += SaveButton_Pressed;
        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled first so a second press cannot start another save while this
            // one runs.
            Enabled = false;
            // An empty name does nothing except enable the form again.
            if (keyBoard.Text != "")
            {
                // The result is not used here: success has closed this form, and a duplicate has
                // put the error form on top.
                SaveAsBuiltOK(keyBoard.Text, false);
            }
            else
            {
                Enabled = true;
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (bFromEnterDocumentation)
            {
                var documenationsForm = new DocumenationsForm(mainMenuForm, sProjectName, dummyGPSDig) { Visible = true };
                documenationsForm.Activate();
                DisposeAndClose();
            }
            else
            {
                // Goes back to the digging form that was passed in instead of creating a new one.
                dummyGPSDig.runDiggingForm();
                DisposeAndClose();
            }
        }

        public override void DisposeAndClose()
        {
            // Every member is null-checked because DisposeAndClose can run from the constructor,
            // through SaveAsBuiltOK, before any control exists.
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (SaveButton != null)
            {
                SaveButton.Pressed -= SaveButton_Pressed;
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (SaveButton != null)
            {
                SaveButton.Dispose();
            }
            if (keyBoard != null)
            {
                keyBoard.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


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

        #endregion
    }
}
