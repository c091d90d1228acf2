/*
 * Lets the user choose the reference ellipsoid, either for a projection being set up or for a
 * Helmert transformation, and in either wizard or edit mode. The constructor that takes
 * ProjectionParameters serves the projection path. The other constructor serves the Helmert path:
 * it sets bHelmert and starts from empty parameters that only carry the chosen ellipsoid. bWizard
 * picks the button style, and together with bHelmert it selects one of four routes in
 * UseButton_Pressed and BackButton_Pressed. The Helmert routes write the ellipsoid under
 * sHelmertName at once, the edit-mode projection route stores all projection parameters, and the
 * wizard projection route stores nothing but carries the parameters on to ProjectionValuesForm.
 */
namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    using ZalriVia.GraphicClasses;

    internal class TYpeOfEllipsoideForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        /// <summary>
        /// Storage key for either the Helmert entry or the projection entry, depending on bHelmert.
        /// </summary>
        private string sHelmertName;
        private PictureBoxButton NextButton;
        private OneColumnListBox listBox;
        /// <summary>
        /// Collects the choices made across wizard steps. On the projection path it arrives with
        /// the projection type already set by TYpeOfProjectionForm.
        /// </summary>
        private ProjectionValuesForm.ProjectionParameters projectionParams;
        private bool bWizard;
        /// <summary>
        /// Set only by the second constructor; it selects the Helmert routes in both button
        /// handlers.
        /// </summary>
        private bool bHelmert;
        private System.ComponentModel.IContainer components;


        internal TYpeOfEllipsoideForm(MainMenuForm mainMenuFormIncoming, ProjectionValuesForm.ProjectionParameters ProjectionParametersIncoming, bool bWizardIncoming, string sHelmertNameIncoming)
        {
            this.InitializeComponent();
            this.sHelmertName = sHelmertNameIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.projectionParams = ProjectionParametersIncoming;
            this.bWizard = bWizardIncoming;
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Helmert path: projectionParams is a fresh instance used only to hold the chosen
        /// ellipsoid.
        /// </summary>
        internal TYpeOfEllipsoideForm(MainMenuForm mainMenuFormIncoming, bool bWizardIncoming, string sHelmertNameIncoming)
        {
            this.InitializeComponent();
            this.sHelmertName = sHelmertNameIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.projectionParams = new ProjectionValuesForm.ProjectionParameters();
            this.bWizard = bWizardIncoming;
            this.bHelmert = true;
            this.AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {           
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

            // Wizard mode uses wizard-style back and next buttons; edit mode uses a regular back
            // button and a save button.
            if (this.bWizard)
            {
                this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            }
            else
            {
                this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            }
            this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

            if (this.bWizard)
            {
                this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
            }
            else
            {
                this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
            }
            // The wizard next button and the save button both go to UseButton_Pressed.
            this.NextButton.Pressed += new System.EventHandler(this.UseButton_Pressed);

            this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.Projection_Ellipsoide, this.mainMenuForm.allTextStrings.Project_NoProjectFound, this.mainMenuForm);

            // Row order must match the index cases in UseButton_Pressed: indices 0 to 6 are these
            // seven ellipsoids, in this order.
            this.listBox.AddItem(ZalriVia.LanguageTextStrings.AllTextStrings_NotNeedingTranslation.GRS1980);
            this.listBox.AddItem(ZalriVia.LanguageTextStrings.AllTextStrings_NotNeedingTranslation.WGS84);
            this.listBox.AddItem(ZalriVia.LanguageTextStrings.AllTextStrings_NotNeedingTranslation.Bessel);
            this.listBox.AddItem(ZalriVia.LanguageTextStrings.AllTextStrings_NotNeedingTranslation.Mod_Bessel);
            this.listBox.AddItem(ZalriVia.LanguageTextStrings.AllTextStrings_NotNeedingTranslation.Krassowsky);
            this.listBox.AddItem(ZalriVia.LanguageTextStrings.AllTextStrings_NotNeedingTranslation.International_1924);
            this.listBox.AddItem(ZalriVia.LanguageTextStrings.AllTextStrings_NotNeedingTranslation.Airy1830);

            // The eighth row exists only for Australia, so index 7 can only be reached there. For
            // example, with the country set to Australia and the last row chosen, index 7 stores
            // TemporarySiteAustralia.
            if (this.mainMenuForm.ex.ReadCountry() == AvailableCountrys.Australia)
            {
                this.listBox.AddItem("Australian site");
            }            

            // Preselecting row 0 gives GRS1980 when the user presses Next without choosing.
            this.listBox.SelectedIndex = 0;
        }

        private void UseButton_Pressed(object sender, System.EventArgs e)
        {
            // If no case matches, the ellipsoid keeps whatever value projectionParams already had.
            switch (this.listBox.SelectedIndex)
            { 
                case 0:
                    this.projectionParams.ellipsoid = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980;
                    break;
                case 1:
                    this.projectionParams.ellipsoid = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.WGS84;
                    break;
                case 2:
                    this.projectionParams.ellipsoid = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Bessel;
                    break;
                case 3:
                    this.projectionParams.ellipsoid = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Mod_Bessel;
                    break;
                case 4:
                    this.projectionParams.ellipsoid = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Krassowsky;
                    break;
                case 5:
                    this.projectionParams.ellipsoid = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.International_1924;
                    break;
                case 6:
                    this.projectionParams.ellipsoid = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Airy1830;
                    break;
                case 7:
                    this.projectionParams.ellipsoid = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.TemporarySiteAustralia;
                    break;
            }

            if (this.bWizard)
            {
                if (this.bHelmert)
                {
                    // The Helmert wizard saves the ellipsoid under the name before moving on to
                    // TYpeOfhelmertForm, which is given only the name.
                    this.mainMenuForm.ex.WriteHelmertEllipsoide(this.sHelmertName, this.projectionParams.ellipsoid);

                    TYpeOfhelmertForm form = new TYpeOfhelmertForm(this.mainMenuForm, this.sHelmertName);
                    form.Visible = true;
                    form.Activate();
                }
                else
                {
                    // Nothing is stored yet. The parameters go on in memory to
                    // ProjectionValuesForm, which opens on the k0 value.
                    ProjectionValuesForm form = new ProjectionValuesForm(this.mainMenuForm, this.projectionParams, this.bWizard, ProjectionValuesForm.ValueToSet.k0, this.sHelmertName);
                    form.Visible = true;
                    form.Activate();
                }
            }
            else
            {
                if (this.bHelmert)
                {
                    this.mainMenuForm.ex.WriteHelmertEllipsoide(this.sHelmertName, this.projectionParams.ellipsoid);

                    EnterHelmertForm form = new EnterHelmertForm(this.mainMenuForm, this.sHelmertName);
                    form.Visible = true;
                    form.Activate();
                }
                else
                {
                    // Edit mode saves the whole parameter set, including the new ellipsoid, under
                    // the name before returning to EnterProjectionForm.
                    this.mainMenuForm.ex.StoreProjectionSevenPoint(this.sHelmertName, this.projectionParams);

                    EnterProjectionForm form = new EnterProjectionForm(this.mainMenuForm, this.sHelmertName, this.bWizard);
                    form.Visible = true;
                    form.Activate();
                }
            }

            this.DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // Back writes nothing. In the wizard it goes to the name step for Helmert, or to
            // TYpeOfProjectionForm with the current parameters for a projection; outside the
            // wizard both paths return to their edit screen.
            if (this.bWizard)
            {
                if (this.bHelmert)
                {
                    HelmertNameForm form = new HelmertNameForm(this.mainMenuForm);
                    form.Visible = true;
                    form.Activate();
                }
                else
                {
                    TYpeOfProjectionForm form = new TYpeOfProjectionForm(this.mainMenuForm, this.sHelmertName, this.bWizard, this.projectionParams);
                    form.Visible = true;
                    form.Activate();
                }
            }
            else
            {
                if (this.bHelmert)
                {
                    EnterHelmertForm form = new EnterHelmertForm(this.mainMenuForm, this.sHelmertName);
                    form.Visible = true;
                    form.Activate();
                }
                else
                {
                    EnterProjectionForm form = new EnterProjectionForm(this.mainMenuForm, this.sHelmertName, this.bWizard);
                    form.Visible = true;
                    form.Activate();
                }
            }

            this.DisposeAndClose();
        }

        /// <summary>
        /// Handlers are removed before the buttons are disposed, the picture box and list follow,
        /// and CloseAndDispose closes the form last; the null checks cover controls that were never
        /// created.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }

            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new System.EventHandler(this.UseButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }

            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }

            UsefulStatic.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the designer container is released only on explicit
            // disposal.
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
            // HelmertForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "HelmertForm";
            this.Text = "HelmertForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
