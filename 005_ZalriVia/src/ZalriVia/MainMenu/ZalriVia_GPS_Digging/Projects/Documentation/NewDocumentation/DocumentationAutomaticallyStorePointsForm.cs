/*
 * Lets the user switch automatic documentation to USB on or off, and applies the choice on
 * leaving. A yes/no table with a single row is filled from the stored setting, and nothing is
 * written while the form is open. Pressing Back stores the row's value. When the value is yes, it
 * also prepares automatic documentation on the digging form's drawing class. It then opens the
 * documentation settings form before this form closes.
 */
using System;
using System.Drawing;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.ExportAndImportForUSB;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.ProjectInfo;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.DataBaseHandling;
using ZalriVia.MainMenu;
using ZalriVia.ZalriViaXmlMapInfo;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.NewDocumentation
{
    class DocumentationAutomaticallyStorePointsForm : ZalriViaForm
    {
        ZalriVia_DiggingForm dummyGPSDig;
        PictureBoxButton BackButton;
        ZalriViaProjectsValues.ToReturnTo toReturnTo;
        /// <summary>
        /// Holds the one row added in AddControlsAndCreateObjects, so index 0 is its only item.
        /// </summary>
        YesNoTabelClass yesno;
        ToGoToWhenBackPushed toGoWhenBackPushed;
        String sProjectName;
        String sDocumentationName;
        Boolean bFromEnterDocumentation;
        private System.ComponentModel.IContainer components;
        internal DocumentationAutomaticallyStorePointsForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoWhenBackPushedIncoming, String sProjectNameIncoming, String sDocumentationNameIncoming, Boolean bFromEnterDocumentationIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, ZalriVia_DiggingForm dummyGPSDigIncoming)
        {
            InitializeComponent();
            this.dummyGPSDig = dummyGPSDigIncoming;
            this.toReturnTo = toReturnToIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.toGoWhenBackPushed = toGoWhenBackPushedIncoming;
            this.sProjectName = sProjectNameIncoming;
            this.sDocumentationName = sDocumentationNameIncoming;
            this.bFromEnterDocumentation = bFromEnterDocumentationIncoming;
            this.AddControlsAndCreateObjects();
        }
        internal override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);            
            // The table title is empty, and the yes and no labels come from the shared text
            // strings.
            this.yesno = new YesNoTabelClass(this, "", this.mainMenuForm.allTextStrings.Navigation_Yes, this.mainMenuForm.allTextStrings.Navigation_No, this.mainMenuForm);
            // Starts from the stored setting, so leaving without a change writes the same value
            // back.
            this.yesno.AddItem(this.mainMenuForm.allTextStrings.Documentation_AutomaticToUSB, this.mainMenuForm.ex.ReadAutomaticDocumentationToUSB());
            this.yesno.DrawListBox();
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);

        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // This handler is the only place in this form that saves the setting.
            this.mainMenuForm.ex.StoreAutomaticDocumentationToUSB(this.yesno.ReturnItemBool(0));
            if (this.yesno.ReturnItemBool(0))
            {
                // dummyGPSDig must be non-null whenever the value is yes, because its
                // drawImageClass is dereferenced here.
                this.dummyGPSDig.drawImageClass.SetUpAutoDoc();
            }   
            // The next form is opened before this one is disposed and closed.
            new DocumenationSettingsForm(this.mainMenuForm, this.sProjectName, this.dummyGPSDig) { Visible = true }.Activate();
            this.DisposeAndClose();
        }
        internal override void DisposeAndClose()
        {
            // Handlers are removed before disposing. The fresh delegate matches the one that was
            // added because delegates compare by target and method. yesno is disposed too, since
            // this form created it.
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.yesno != null)
            {
                this.yesno.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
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
    }
}
