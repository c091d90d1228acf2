/*
 * Edits one text value of an existing documentation: its code, its calculation code or its remark,
 * as chosen by typeOfValueToChange. The on-screen keyboard starts with sInitialCalcText. Save
 * writes the keyboard text through the matching zalriViaProjectSettingsIO method for the stored
 * project and documentation names. Save and Back both end in GoToENterDoc, which reopens the
 * enter-documentation form with the same values and closes this one.
 */
using ToReturnTo = TorlaLin.HelpClasses.ZalriViaProjectsValues.ToReturnTo;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using ZalriVia;
using ZalriVia.Forms.Digging;
using Microsoft.DirectX;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
using static TorlaLin.HelpClasses.ZalriViaProjectsValues;

namespace TorlaLin.Forms.Digging.Documentation
{

    /// <summary>
    /// Lets the user edit the code, calculation code or remark of a documentation.
    /// </summary>
    public class DocumentationWriteForm : ZalriViaForm
    {
        private ToReturnTo toReturnTo;
        private PictureBoxButton BackButton;
        private PictureBoxButton SaveButton;
        private KeyBoard keyBoard;
        private ToGoToWhenBackPushed toGoWhenBackPushed;

        private string sProjectName;
        private string sDocumentationName;
        /// <summary>
        /// Typed as DiggingForm3D, unlike the DiggingFormBase taken by the other documentation
        /// forms; it is passed on unchanged to the enter-documentation form.
        /// </summary>
        private DiggingForm3D _dummyDiggingForm3D;
        /// <summary>
        /// Starting keyboard text, used for whichever of the three values is being edited.
        /// </summary>
        private string sInitialCalcText;
        /// <summary>
        /// Decides which of the three write calls Save makes.
        /// </summary>
        private TypeOfValueToChangeDocumentation typeOfValueToChange;
        private IContainer components;

        public DocumentationWriteForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoWhenBackPushedIncoming,
                                      string sProjectNameIncoming, string sDocumentationNameIncoming, TypeOfValueToChangeDocumentation typeOfValueToChangeIncoming, ToReturnTo toReturnToIncoming, DiggingForm3D dummyDiggingForm3DIncoming, string sInitialcalcTextIncoming)
        {
            InitializeComponent();
            _dummyDiggingForm3D = dummyDiggingForm3DIncoming;
            mainMenuForm = mainMenuFormIncoming;
            toGoWhenBackPushed = toGoWhenBackPushedIncoming;

            sProjectName = sProjectNameIncoming;
            sDocumentationName = sDocumentationNameIncoming;
            typeOfValueToChange = typeOfValueToChangeIncoming;
            toReturnTo = toReturnToIncoming;
            // Stored before AddControlsAndCreateObjects, which needs it to fill the keyboard.
            sInitialCalcText = sInitialcalcTextIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Pressed += SaveButton_Pressed;

            // Prefilled with sInitialCalcText, so saving without typing writes that same text
            // back.
            keyBoard = new KeyBoard(this, sInitialCalcText, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            // Each enum value maps to one write method, and the text is written as typed with no
            // check, so an empty string is saved too.
            switch (typeOfValueToChange)
            {
                case TypeOfValueToChangeDocumentation.Code:
                    mainMenuForm.zalriViaProjectSettingsIO.WriteDocumentationCode(sProjectName, sDocumentationName, keyBoard.Text);
                    break;
                case TypeOfValueToChangeDocumentation.calculationcode:
                    mainMenuForm.zalriViaProjectSettingsIO.WriteDocumentationCalculationCode(sProjectName, sDocumentationName, keyBoard.Text);
                    break;
                case TypeOfValueToChangeDocumentation.remark:
                    mainMenuForm.zalriViaProjectSettingsIO.WriteDocumentationRemark(sProjectName, sDocumentationName, keyBoard.Text);
                    break;
            }

            // Navigation follows in every case, including a value outside the three cases, which
            // writes nothing.
            GoToENterDoc();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Leaves without writing, so any typed change is dropped.
            GoToENterDoc();
        }

        private void GoToENterDoc()
        {
            // Reopens the enter-documentation form for the same project, documentation and 3D
            // digging form, then closes this one.
            UsefulFormClasses.GoToEnterDocumentationForm(mainMenuForm, toGoWhenBackPushed, sProjectName, sDocumentationName, toReturnTo, _dummyDiggingForm3D);
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            // Both handlers are detached before either button is disposed.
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
                // The keyboard is disposed after the buttons and before the shared close.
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

        /// <summary>
        /// Selects which documentation field DocumentationWriteForm saves; the explicit numbers fix
        /// each name's integer value at 0, 1 and 2.
        /// </summary>
        [ System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true) ]
        public enum TypeOfValueToChangeDocumentation
        {
            Code = 0,
            calculationcode = 1,
            remark = 2
        }
    }
}
