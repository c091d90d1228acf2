/*
 * Shows one yes/no setting for automatic storing to USB, starting from the saved value, and writes
 * the user's choice back when Back is pressed. Back is the only way out. It saves the choice
 * through mainMenuForm.ex, calls SetUpAutoDoc on the digging form's drawImageClass when the answer
 * is yes, opens DocumenationSettingsForm for the same project and digging form, and then closes
 * this form. The constructor must assign mainMenuForm before AddControlsAndCreateObjects runs,
 * because every control is built through it.
 */
using ToReturnTo = TorlaLin.HelpClasses.ZalriViaProjectsValues.ToReturnTo;
using System;
using System.ComponentModel;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using ZalriVia;
using ZalriVia.Forms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
using static TorlaLin.HelpClasses.ZalriViaProjectsValues;


namespace TorlaLin.Forms.Digging.Documentation
{

    /// <summary>
    /// Lets the user choose whether documented points are stored automatically to USB.
    /// </summary>
    public class DocumentationAutomaticallyStorePointsForm : ZalriViaForm
    {
        /// <summary>
        /// Digging form from the caller; it gets the auto-store setup on exit and is handed on to
        /// the settings form.
        /// </summary>
        private DiggingFormBase dummyGPSDig;
        private PictureBoxButton BackButton;
        private ToReturnTo toReturnTo;
        /// <summary>
        /// Holds a single row, so index 0 in BackButton_Pressed is the automatic-to-USB row.
        /// </summary>
        private YesNoTabelClass yesno;
        private ToGoToWhenBackPushed toGoWhenBackPushed;

        private string sProjectName;
        private string sDocumentationName;
        private bool bFromEnterDocumentation;
        private IContainer components;

        public DocumentationAutomaticallyStorePointsForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoWhenBackPushedIncoming,
                                                         string sProjectNameIncoming, string sDocumentationNameIncoming, bool bFromEnterDocumentationIncoming, ToReturnTo toReturnToIncoming,  DiggingFormBase dummyGPSDigIncoming)
        {
            InitializeComponent();

            dummyGPSDig = dummyGPSDigIncoming;
            toReturnTo = toReturnToIncoming;
            // Must be set before AddControlsAndCreateObjects below, which reaches every helper
            // through mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;
            toGoWhenBackPushed = toGoWhenBackPushedIncoming;

            sProjectName = sProjectNameIncoming;
            sDocumentationName = sDocumentationNameIncoming;
            bFromEnterDocumentation = bFromEnterDocumentationIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Empty title; the Yes and No captions come from the localized text strings.
            yesno = new YesNoTabelClass(this, "", mainMenuForm.allTextStrings.Navigation_Yes, mainMenuForm.allTextStrings.Navigation_No, mainMenuForm);
            // The row starts at the stored value, so leaving without a change writes the same
            // value back.
            yesno.AddItem(mainMenuForm.allTextStrings.Documentation_AutomaticToUSB, mainMenuForm.ex.ReadAutomaticDocumentationToUSB());
            yesno.DrawListBox();

            // Draws the current machine mode as tracking text on the form's graphics.
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            // Back is the only handler wired, so every exit from this form saves the choice.
            BackButton.Pressed += BackButton_Pressed;
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The choice is stored whether it is yes or no. Only yes also calls SetUpAutoDoc, and
            // this form calls nothing to reverse an earlier setup when no is chosen.
            mainMenuForm.ex.StoreAutomaticDocumentationToUSB(yesno.ReturnItemBool(0));
            if (yesno.ReturnItemBool(0))
            {
                // Activate Saving points automatically
                dummyGPSDig.drawImageClass.SetUpAutoDoc();
            }

            // Returns to the documentation settings menu with the same project name and digging
            // form.
            var documenationSettingsForm = new DocumenationSettingsForm(mainMenuForm, sProjectName, dummyGPSDig) { Visible = true };
            documenationSettingsForm.Activate();

            // Closed only after the settings form is shown and activated.
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                // The handler is detached before the button is disposed, so a late press cannot
                // reach a form that is being torn down.
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (yesno != null)
            {
                yesno.Dispose();
            }
            // Last step; the shared helper closes and disposes the form itself.
            UseFulDisposeMethods.CloseAndDispose(this);
            
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal; the base class then does
            // its own cleanup.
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
