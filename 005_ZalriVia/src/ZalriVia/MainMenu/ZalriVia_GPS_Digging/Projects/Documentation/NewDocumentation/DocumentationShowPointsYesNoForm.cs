/*
 * Settings page with a single yes/no row that controls whether stored points are shown in the
 * digging window. The row starts from the value read through mainMenuForm.ex. There is no Save
 * button: the choice is stored, applied to the digging form's ground view and redrawn only when
 * Back is pressed. After that, DocumenationSettingsForm opens and this form is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.NewDocumentation
{
    class DocumentationShowPointsYesNoForm : ZalriViaForm
    {
        #region Private Declarations
        private IContainer components;
        /// <summary>
        /// Digging form whose drawImageClass.gpsGetInfo receives the choice on Back; it is then
        /// handed on to DocumenationSettingsForm.
        /// </summary>
        private ZalriVia_DiggingForm dummyGPSDig;    
        #endregion

        /// <summary>
        /// Releases the designer container when disposing explicitly, then lets the base form
        /// release its own resources.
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
        #endregion Windows Form Designer generated code

        #region Contructor

        /// <summary>
        /// All fields are set before AddControlsAndCreateObjects, because that method reads
        /// mainMenuForm.
        /// </summary>
        internal DocumentationShowPointsYesNoForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoWhenBackPushedIncoming, string sProjectNameIncoming, string sDocumentationNameIncoming, bool bFromEnterDocumentationIncoming, ZalriVia_GPS_Digging.Projects.NewProjects.ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, ZalriVia_DiggingForm  dummyGPSDigIncoming)
        {
            InitializeComponent();
            this.dummyGPSDig = dummyGPSDigIncoming;

            toReturnTo = toReturnToIncoming;

            mainMenuForm = mainMenuFormIncoming;
            toGoWhenBackPushed = toGoWhenBackPushedIncoming;
            sProjectName = sProjectNameIncoming;
            sDocumentationName = sDocumentationNameIncoming;
            bFromEnterDocumentation = bFromEnterDocumentationIncoming;

            AddControlsAndCreateObjects();
        }
        #endregion Contructor

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // The heading is empty, and the Yes and No texts label the two choices.
            this.yesno = new YesNoTabelClass(this, "", mainMenuForm.allTextStrings.Navigation_Yes, mainMenuForm.allTextStrings.Navigation_No, mainMenuForm);
            // Row 0, the only row, is the show-points setting, which is why Back reads index 0.
            this.yesno.AddItem(mainMenuForm.allTextStrings.Documentation_ShowPointsDiggingWindow, mainMenuForm.ex.ReadShowPoints());
            this.yesno.DrawListBox();

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            // Back button
            this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed); 
        }

        #region BackButton_Pressed
        /// <summary>
        /// Persists the choice first, then updates the live digging view and redraws it so the
        /// change shows at once. Only then does it open the settings form and dispose this one.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.ex.StoreShowPoints(yesno.ReturnItemBool(0));

            dummyGPSDig.drawImageClass.gpsGetInfo.bShowStoredPoints = yesno.ReturnItemBool(0);
            dummyGPSDig.drawImageClass.gpsGetInfo.ReDrawGround();

            DocumenationSettingsForm documentationSettingsForm =
                new DocumenationSettingsForm(mainMenuForm, this.sProjectName, dummyGPSDig);
            documentationSettingsForm.Visible = true;
            documentationSettingsForm.Activate();
            this.DisposeAndClose();
        }
        #endregion

        #region Dispose Method
        /// <summary>
        /// Detaches the Pressed handler before disposing the picture box, the Back button and the
        /// yes/no table, and then closes the form.
        /// </summary>
        internal override void DisposeAndClose()
        {
           
            if (BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
        
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.yesno != null)
            {
                this.yesno.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region Private Declarations
        private ZalriVia_GPS_Digging.Projects.NewProjects.ZalriViaProjectsValues.ToReturnTo toReturnTo;

        private PictureBoxButton BackButton;
        private YesNoTabelClass yesno;

        private ToGoToWhenBackPushed toGoWhenBackPushed;
        private string sProjectName;
        private string sDocumentationName;
        private bool bFromEnterDocumentation;

        #endregion
    }
}
