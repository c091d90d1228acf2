/*
 * Lets the user type one text value of a named documentation entry in a project on the on-screen
 * keyboard and store it. The keyboard starts with sInitialCalcText. Save writes keyBoard.Text
 * through zalriViaProjectSettingsIO to the field chosen by typeOfValueToChange: the code, the
 * calculation code or the remark. Save and Back both end in GoToENterDoc, which opens the
 * enter-documentation form with the kept navigation values and then disposes this form.
 */
using System;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using ZalriVia.MainMenu.Digging;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation
{
    internal class DocumentationWriteForm : ZalriViaForm
    {

        /// <summary>
        /// Selects which of the three documentation fields Save writes; each member maps to its own
        /// Write method in SaveButton_Pressed.
        /// </summary>
        [System.Reflection.ObfuscationAttribute(Feature = "renaming", ApplyToMembers = true)]
        internal enum TypeOfValueToChangeDocumentation
        {

            Code,
            calculationcode,
            remark
        }

        private ZalriViaProjectsValues.ToReturnTo toReturnTo;
        private PictureBoxButton BackButton;
        private PictureBoxButton SaveButton;

        private KeyBoard keyBoard;
        private ToGoToWhenBackPushed toGoWhenBackPushed;
        private string sProjectName;
        private string sDocumentationName;
        /// <summary>
        /// Not used by this form itself; it is only passed through to GoToEnterDocumentationForm so
        /// that the next form receives it.
        /// </summary>
        private ZalriVia_GPS_DiggingForm dummy_GPS_DiggingForm;
        /// <summary>
        /// Text the keyboard is created with; whatever the user leaves in the keyboard is what Save
        /// writes.
        /// </summary>
        private string sInitialCalcText;
        private TypeOfValueToChangeDocumentation typeOfValueToChange;
        private System.ComponentModel.IContainer components;
    
        /// <summary>
        /// All fields are set before AddControlsAndCreateObjects runs, because that method reads
        /// sInitialCalcText to build the keyboard.
        /// </summary>
        internal DocumentationWriteForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoWhenBackPushedIncoming, string sProjectNameIncoming, string sDocumentationNameIncoming, TypeOfValueToChangeDocumentation typeOfValueToChangeIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, ZalriVia_GPS_DiggingForm dummy_GPS_DiggingFormIncoming, string sInitialcalcTextIncoming)
        {
            InitializeComponent();
            //Construttore
            dummy_GPS_DiggingForm = dummy_GPS_DiggingFormIncoming;

            mainMenuForm = mainMenuFormIncoming;
            toGoWhenBackPushed = toGoWhenBackPushedIncoming;
            sProjectName = sProjectNameIncoming;
            sDocumentationName = sDocumentationNameIncoming;
            typeOfValueToChange = typeOfValueToChangeIncoming;

        
            toReturnTo = toReturnToIncoming;
            sInitialCalcText = sInitialcalcTextIncoming;

            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {

           
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);


            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);

            // keyBoard.Text is read back in SaveButton_Pressed, so the keyboard must stay alive
            // until GoToENterDoc disposes the form.
            keyBoard = new KeyBoard(this, sInitialCalcText, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);


        }

        /// <summary>
        /// Writes the keyboard text as it stands; a typeOfValueToChange outside the three cases
        /// writes nothing, but the form still leaves.
        /// </summary>
        void SaveButton_Pressed(object sender, EventArgs e)
        {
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

            // Navigation happens only after the write call has returned.
            GoToENterDoc();

        }


        /// <summary>
        /// Leaves without writing, so the typed text is dropped.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {  
            GoToENterDoc();
        }

        /// <summary>
        /// Shared exit for Save and Back: the next form is started before this one is disposed.
        /// </summary>
        private void GoToENterDoc()
        {
            UsefulFormClasses.GoToEnterDocumentationForm(mainMenuForm, toGoWhenBackPushed, sProjectName, sDocumentationName, toReturnTo, dummy_GPS_DiggingForm);

            DisposeAndClose();
        }

        /// <summary>
        /// Detaches the button handlers, then disposes the picture box, the buttons and the
        /// keyboard, and closes the form last.
        /// </summary>
        internal override void DisposeAndClose()
        {

            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (SaveButton != null)
            {
                SaveButton.Pressed -= new EventHandler(SaveButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {

                PictureBox_ZalriViaForm.Dispose();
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


        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AutoScaleDimensions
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
    }
}
