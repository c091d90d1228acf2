/*
 * Records the live bucket position as a documentation point tagged with a code from the code list.
 * At load, the last used category and the whole code list are read from settings. Choosing a
 * category refills the description combo with that category's codes, preselecting the project's
 * last code. A background thread redraws the background and the bucket's north, east, height and
 * fix quality every 100 ms through Invoke. Save writes category, code, remark, line number and
 * documentation type, then either returns to digging or opens a form for more coordinates. Every
 * handler that leaves this form aborts the drawing thread before calling DisposeAndClose.
 */
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    using ZalriVia;
    using ZalriVia.GraphicClasses;
    using ZalriVia.GraphicClasses.VariousForms;
    using ZalriVia.GraphicClasses.NewGraphicClasses;
    using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Diggings;
    using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
    using ZalriVia.MainMenu.Settings;
    using ZalriVia.MainMenu.ZalriVia_GPS_Digging.SurveyExecution;

    using ObsaLin.Controls;

    using ClassDefinitions;

    using CalriLio;
    using UsefulClassesForAllSystems;

    internal class EnterDocumentionFormIfUseCodeList : ZalriViaForm
    {
        #region Variables
        /// <summary>
        /// Starts empty and is replaced at load by the value stored for the current project. It
        /// picks the initial category, with a fallback to the first category when it is not found.
        /// </summary>
        string lastCategory = string.Empty;
        string lastCode = string.Empty;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only passed on to AlterCodeListForm when Edit is pressed.
        /// </summary>
        private ToGoToWhenBackPushed toGoToWhenBackPushed;

        /// <summary>
        /// Decides which documentation list Settings opens, and is passed on to AlterCodeListForm.
        /// </summary>
        private ZalriViaProjectsValues.ToReturnTo toReturnTo;

        private LabelDP labelDPCategory;
        private ComboBoxDP comboBoxDPCategory;
        private LabelDP labelDPDescription;
        private ComboBoxDP comboBoxDPDescription;
        private LabelDP labelDPRemark;
        private TextBoxDP textBoxDPRemark;
        private PictureBoxButton BackButton;
        private PictureBoxButton DetailsButton;
        private PictureBoxButton ErasureButton;
        private PictureBoxButton SaveButton;
        private PictureBoxButton EditButton;
        private PictureBoxButton SettingsButton;
        private PictureBoxButton DeleteLastPointButton;
        private ZalriVia_DiggingForm dummyGPSDig;

        private string sProjectName;
        private string sDocumentationName;

        /// <summary>
        /// Loaded once at startup. Both combos are filled from it, and the description combo holds
        /// its SingleCodeList objects, not strings.
        /// </summary>
        CodeListClass codeListClass;

        /// <summary>
        /// Runs DrawToScreen. It is stopped by Abort in the leaving handlers, or ends on its own
        /// when Invoke fails after disposal.
        /// </summary>
        Thread DrawToScreenThread;
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "EnterDocumentionFormIfUseCodeList";
            this.Text = "EnterDocumentionFormIfUseCodeList";

            this.ResumeLayout(false);
        }

        #endregion

        #region Constructer 
        internal EnterDocumentionFormIfUseCodeList(MainMenuForm mainMenuFormIncoming,
            ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectNameIncoming,
            string sDocumentationNameIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming,
            ZalriVia_DiggingForm dummyGPSDigIncoming)
        {

            this.InitializeComponent();

            this.dummyGPSDig = dummyGPSDigIncoming;
            this.toReturnTo = toReturnToIncoming;
            mainMenuForm = mainMenuFormIncoming;
            toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;

            this.sProjectName = sProjectNameIncoming;
            this.sDocumentationName = sDocumentationNameIncoming;

            // Must run after the fields above are set, since it uses mainMenuForm, sProjectName
            // and dummyGPSDig.
            this.AddControlsAndCreateObjects();
        }
        #endregion

        #region Add controls and create objects
        // Add controls and create objects
        internal override void AddControlsAndCreateObjects()
        {
            // These reads use the settings' CurrentProject, while SaveButton_Pressed writes the
            // last category and code under sProjectName.
            lastCategory = mainMenuForm.zalriViaProjectSettingsIO.ReadLastCategory(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
            lastCode = mainMenuForm.zalriViaProjectSettingsIO.ReadLastCode(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
            codeListClass = mainMenuForm.zalriViaProjectSettingsIO.ReadCodeList();

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            this.DeleteLastPointButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 5, 1), CalriLio.PNGImageNamed.row_delete(), mainMenuForm.allTextStrings.Navigation_Delete);
            this.DeleteLastPointButton.Pressed+=new EventHandler(DeleteLastPointButton_Pressed);

            this.DetailsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 3, 1), CalriLio.PNGImageNamed.history_info(), mainMenuForm.allTextStrings.Project_Info);
            this.DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);

            this.ErasureButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 2, 1), CalriLio.PNGImageNamed.Erase(), mainMenuForm.allTextStrings.Hide);
            this.ErasureButton.Pressed+=new EventHandler(ErasureButton_Pressed);

            this.labelDPCategory = new LabelDP(this);
            this.labelDPCategory.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(20, 40), false);
            this.labelDPCategory.Size = mainMenuForm.graphicParameters.SizeComboBox;
            this.labelDPCategory.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);
            this.labelDPCategory.Text = mainMenuForm.allTextStrings.Documentation_Category + ":";
            this.labelDPCategory.BringToFront();

            this.comboBoxDPCategory = new ComboBoxDP(this, mainMenuForm);

            // The description combo is created before the category handler is attached, because
            // that handler clears and fills it, and it runs once the category index is set below.
            this.comboBoxDPDescription = new ComboBoxDP(this, mainMenuForm);
            this.comboBoxDPCategory.SelectedIndexChanged += new EventHandler(comboBoxDPCategory_SelectedIndexChanged);
            this.comboBoxDPCategory.Location = SizeAndLocationClass.GetLocationBelowControl(this.labelDPCategory);
            this.comboBoxDPCategory.Size = mainMenuForm.graphicParameters.SizeComboBox;

            foreach (string s1 in codeListClass.GetAllCategories())
            {
                this.comboBoxDPCategory.AddItem(s1);
            }

            // IndexOf gives -1 when the stored category is missing, and this falls back to 0. For
            // categories {Cable, Pipe}, "Pipe" gives 1 and "Drain" gives 0.
            int iSelectedIndexCategory = this.comboBoxDPCategory.Items.IndexOf(lastCategory);
            if (iSelectedIndexCategory < 0)
            {
                iSelectedIndexCategory = 0;
            }
            // The index is only set when categories exist. With an empty list the description
            // combo stays empty, and GetRightCodeList returns a default entry.
            if (this.comboBoxDPCategory.Items.Count > 0)
            {
                this.comboBoxDPCategory.SelectedIndex = iSelectedIndexCategory;
            }
            this.comboBoxDPCategory.BringToFront();

            this.labelDPDescription = new LabelDP(this);
            this.labelDPDescription.Location = SizeAndLocationClass.GetLocationBelowControl(this.comboBoxDPCategory);
            this.labelDPDescription.Size = mainMenuForm.graphicParameters.SizeComboBox;
            this.labelDPDescription.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);
            this.labelDPDescription.Text = mainMenuForm.allTextStrings.Documentation_Description + "(" + mainMenuForm.allTextStrings.Documentation_EnterCode + "):";
            this.labelDPDescription.BringToFront();

            this.comboBoxDPDescription.Location =
               SizeAndLocationClass.GetLocationBelowControl(this.labelDPDescription);
            this.comboBoxDPDescription.Size = mainMenuForm.graphicParameters.SizeComboBox;

            this.labelDPRemark = new LabelDP(this);
            this.labelDPRemark.Location =
                SizeAndLocationClass.GetLocationBelowControl(this.comboBoxDPDescription);
            this.labelDPRemark.Size = mainMenuForm.graphicParameters.SizeComboBox;
            this.labelDPRemark.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);
            this.labelDPRemark.Text = mainMenuForm.allTextStrings.Documentation_EnterRemark + ":";
            this.labelDPRemark.BringToFront();

            Point pRemark = SizeAndLocationClass.GetLocationBelowControl(this.labelDPRemark);
            // The remark box is given the description combo's width, height and font so the three
            // fields line up.
            this.textBoxDPRemark = new TextBoxDP(this, new Rectangle(pRemark.X, pRemark.Y, this.comboBoxDPDescription.Size.Width, this.comboBoxDPDescription.Size.Height), comboBoxDPDescription.Font);
            this.textBoxDPRemark.BackColor = ColorDP.ZalriViaWhite;
            this.textBoxDPRemark.ForeColor = ColorDP.TextBoxDPForeColor;
            this.textBoxDPRemark.BringToFront();
            
            this.comboBoxDPDescription.BringToFront();

            this.SaveButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), CalriLio.PNGImageNamed.Log(), mainMenuForm.allTextStrings.Digging_Measure);
            this.SaveButton.Pressed += new EventHandler(SaveButton_Pressed);

            this.EditButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1), CalriLio.PNGImageNamed.Environment_Edit(), mainMenuForm.allTextStrings.Navigation_Edit);
            // Edit uses NewButton_Pressed, which opens AlterCodeListForm to change the code list.
            this.EditButton.Pressed += new EventHandler(this.NewButton_Pressed);
            
            // When a SiteFromDPOffice is present and UseCodeList is on, Edit is hidden, so the
            // code list can't be changed from this form.
            if (mainMenuForm.SiteFromDPOffice != null && mainMenuForm.UseCodeList)
            {
                EditButton.Visible = false;
            }

            this.SettingsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), CalriLio.PNGImageNamed.scroll_replace(), mainMenuForm.allTextStrings.Navigation_Files);
            this.SettingsButton.Pressed+=new EventHandler(SettingsButton_Pressed);

            // The thread starts only after every control exists, because its loop reads
            // labelDPCategory's location and size.
            ThreadStart tsDrawtoScreen = new ThreadStart(DrawToScreen);
            DrawToScreenThread = new Thread(tsDrawtoScreen);
            DrawToScreenThread.Start();

            this.textBoxDPRemark.GotFocus += new EventHandler(textBoxDPRemark_GotFocus);
        }

        private void textBoxDPRemark_GotFocus(object sender, EventArgs e)
        {
            // Focus moves off the remark box before the modal dialog opens, so focus returning
            // after the dialog doesn't raise GotFocus again.
            this.comboBoxDPCategory.Focus();

            WriteInfoForm frmRemark = new GraphicClasses.VariousForms.WriteInfoForm(mainMenuForm, this.labelDPRemark.Text, true);
            frmRemark.Enabled = true;

            // Only OK copies the dialog's Text into the remark. Any other result keeps the old
            // remark.
            DialogResult drRemark = frmRemark.ShowDialog();
            if (drRemark == DialogResult.OK)
            {
                this.textBoxDPRemark.Text = frmRemark.Text;
            }
            frmRemark.DisposeAndClose();
        }

        private void DrawToScreen()
        {
            try
            {
                // The loop has no exit condition. It ends when a handler aborts the thread, or
                // when Invoke throws one of the two caught exceptions after the form is gone.
                while (true)
                {
                    // All drawing happens on the UI thread through Invoke, and this background
                    // thread only sleeps between frames.
                    this.Invoke(new ThreadStart(delegate
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
                        
                        // The surface check is switched off before EquateExcavator, which updates
                        // the bucket height and height category through the ref arguments.
                        this.dummyGPSDig.drawImageClass.updateExcavator.bSkipSurfaceCheck = true;
                        this.dummyGPSDig.drawImageClass.updateExcavator.EquateExcavator(
                            ref this.dummyGPSDig.drawImageClass.fBucketHeightComparedToDiggingHeight, ref this.dummyGPSDig.drawImageClass.heightOfBucketEnum, true);
                        IxraVo.Vector.dVector3 pRealCartesian = this.dummyGPSDig.drawImageClass.updateExcavator.GetRealBucketCoordinate();

                        // Passed by ref so DrawLineRightOfControl can advance it, stacking the
                        // four lines to the right of the category label.
                        int iLine = 0;
                        // X is shown as north and Y as east, each with three decimals. For
                        // example, 6543210.12345 is drawn as "6543210.123" followed by the length
                        // unit.
                        mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(this.labelDPCategory.Location, this.labelDPCategory.Size, ref iLine, mainMenuForm.allTextStrings.Project_North + ": " + pRealCartesian.X.ToString("F3") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, this.Graphics_ZalriViaForm);
                        mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(this.labelDPCategory.Location, this.labelDPCategory.Size, ref iLine, mainMenuForm.allTextStrings.Project_East + ": " + pRealCartesian.Y.ToString("F3") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, this.Graphics_ZalriViaForm);
                        mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(this.labelDPCategory.Location, this.labelDPCategory.Size, ref iLine, mainMenuForm.allTextStrings.Digging_Height + ": " + pRealCartesian.Z.ToString("F3") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, this.Graphics_ZalriViaForm);           
                        mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(this.labelDPCategory.Location, this.labelDPCategory.Size, ref iLine, mainMenuForm.allTextStrings.GPS_FixQuality + ": " + mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality), this.Graphics_ZalriViaForm);                                        

                        // Refreshing the picture box makes the frame just drawn on
                        // Graphics_ZalriViaForm visible.
                        this.PictureBox_ZalriViaForm.Refresh();
                    }));
                    Thread.Sleep(100);
                }
            }
            catch (ObjectDisposedException e)
            {
                // The exceptions are swallowed so the thread ends quietly once the form is
                // disposed or its handle is gone.
                e.ToString();
            }
            catch (InvalidOperationException e)
            {
                e.ToString();
            }
        }

        private void SettingsButton_Pressed(object sender, EventArgs e)
        {
            // ProjectsFormSetupMenu opens the list of all documentations. Any other value opens
            // this project's documentation list.
            ZalriViaProjectsValues.ToReturnTo ToReturnTo = this.toReturnTo;
            switch (ToReturnTo)
            {
                case ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu:
                    AllDocumenationsForm frmAllDocumenations = new AllDocumenationsForm(mainMenuForm);
                    frmAllDocumenations.Visible = true;
                    frmAllDocumenations.Activate();
                    break;

                default:
                    DocumenationsForm frmDocumenation = new DocumenationsForm(mainMenuForm, this.sProjectName, this.dummyGPSDig);
                    frmDocumenation.Visible = true;
                    frmDocumenation.Activate();
                    break;
            }
            DrawToScreenThread.Abort();
            this.DisposeAndClose();
        }

        private void DeleteLastPointButton_Pressed(object sender, EventArgs e)
        {
            // In this form the flag is set only after a OneCoordinate save and cleared on delete,
            // so at most one delete follows each such stored point.
            if (!mainMenuForm.AllowedToDeleteLastPoint)
            {
                MessageBoxDP messageBoxDPAllowedToDeleteLastPoint = new MessageBoxDP(this.mainMenuForm, mainMenuForm.allTextStrings.Documentation_OnlyOneCanBeDeleted, MessageBoxDP.Buttons.OK);
                messageBoxDPAllowedToDeleteLastPoint.ShowDialog();
                return;
            }

            MessageBoxDP messageBoxDP1 = new MessageBoxDP(this.mainMenuForm, mainMenuForm.allTextStrings.AreYouSureYouWantToDeleteLastLog, MessageBoxDP.Buttons.YesAndNo);

            DialogResult dialogResult1 = messageBoxDP1.ShowDialog();

            if (dialogResult1 != DialogResult.Yes)
            {
                return;
            }

            // The flag is cleared before deleting, so a second press before the next single-point
            // save shows the "only one" message instead.
            mainMenuForm.AllowedToDeleteLastPoint = false;

            mainMenuForm.zalriViaProjectSettingsIO.DeleteLastLogPoint(this.sProjectName, this.sDocumentationName);
        }

        private void comboBoxDPCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the descriptions from every code whose Category equals the selected
            // category text. The objects themselves are added so they can later be cast back to
            // SingleCodeList.
            comboBoxDPDescription.Items.Clear();
            for (int i = 0; i < codeListClass.CodeLists.Count; i++)
            {
                if (Convert.ToString(comboBoxDPCategory.Items[comboBoxDPCategory.SelectedIndex]) == codeListClass.CodeLists[i].Category)
                {
                    comboBoxDPDescription.AddItem(codeListClass.CodeLists[i]);
                }
            }

            // Defaults to the first description. It moves to the first entry, in code-list order,
            // whose Code matches the last code stored for sProjectName. For example, with codes K1
            // and K2 listed and last code K2, it selects index 1.
            int iSelectedIndexCode = 0;
            for (int i = 0; i < codeListClass.CodeLists.Count; i++)
            {
                if (comboBoxDPDescription.Items.IndexOf(codeListClass.CodeLists[i]) > -1 && mainMenuForm.zalriViaProjectSettingsIO.ReadLastCode(sProjectName) == codeListClass.CodeLists[i].Code)
                {
                    iSelectedIndexCode = comboBoxDPDescription.Items.IndexOf(codeListClass.CodeLists[i]);
                    break;
                }
            }
            if (comboBoxDPDescription.Items.Count > 0)
            {
                comboBoxDPDescription.SelectedIndex = iSelectedIndexCode;
            }
        }

        private void ErasureButton_Pressed(object sender, EventArgs e)
        {
            // Saves the number of entries now displayed as the ignore-before line for the current
            // documentation, for example 12 when twelve are shown. It then empties the display
            // list and redraws the ground.
            mainMenuForm.zalriViaProjectSettingsIO.WriteIgnoreBeforeLineNumber(
                mainMenuForm.zalriViaProjectSettingsIO.CurrentProject,
                mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject),
                mainMenuForm.DocumentationStructForDisplaying.Count);
            mainMenuForm.DocumentationStructForDisplaying.Clear();
            this.dummyGPSDig.drawImageClass.gpsGetInfo.ReDrawGround();
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // Shown modally, so this form and its drawing thread keep running behind it. With no
            // descriptions, it gets a default SingleCodeList.
            DocumentionInfoFormCodeList frmDocumentionInfoIfUseCodeList =
                new DocumentionInfoFormCodeList(mainMenuForm, this.GetRightCodeList());
            frmDocumentionInfoIfUseCodeList.ShowDialog();
        }

        private void NewButton_Pressed(object sender, EventArgs e)
        {
            AlterCodeListForm frmGoToNewDocumentation = new AlterCodeListForm(mainMenuForm,
                                                                     this.toGoToWhenBackPushed, this.sProjectName, this.sDocumentationName,
                                                                     this.toReturnTo, this.dummyGPSDig);
            frmGoToNewDocumentation.Visible = true;
            frmGoToNewDocumentation.Activate();
            DrawToScreenThread.Abort();
            this.DisposeAndClose();
        }

        private void GoToDocWrite(DocumentationWriteForm.TypeOfValueToChangeDocumentation doctype)
        {
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Returns to the digging screen, then stops the drawing thread and closes this form.
            this.dummyGPSDig.runDiggingForm();
            DrawToScreenThread.Abort();
            this.DisposeAndClose();
        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            // Drawing stops first, so no frame is drawn while the settings are written and the
            // form is disposed.
            DrawToScreenThread.Abort();

            string stCategory = string.Empty;
            // Empty combos leave the category and code as empty strings instead of indexing into
            // empty lists.
            if (comboBoxDPCategory.Items.Count > 0)
            {
                stCategory = Convert.ToString(comboBoxDPCategory.Items[comboBoxDPCategory.SelectedIndex]);
            }
            string stCode = string.Empty;
            if (comboBoxDPDescription.Items.Count > 0)
            {
                stCode =((CodeListClass.SingleCodeList)comboBoxDPDescription.Items[comboBoxDPDescription.SelectedIndex]).Code;
            }
            mainMenuForm.zalriViaProjectSettingsIO.WriteLastCategory(sProjectName, stCategory);
            mainMenuForm.zalriViaProjectSettingsIO.WriteLastCode(sProjectName, stCode);
            // With no descriptions this is a default SingleCodeList, and its Code and
            // TypeOfDocumentation are what get written.
            CodeListClass.SingleCodeList sclRightCodeList = this.GetRightCodeList();
            this.mainMenuForm.zalriViaProjectSettingsIO.WriteDocumentationCode(
              this.sProjectName, this.sDocumentationName, sclRightCodeList.Code);
            
            this.mainMenuForm.zalriViaProjectSettingsIO.WriteDocumentationRemark(
              this.sProjectName, this.sDocumentationName, this.textBoxDPRemark.Text);

            // Each linestring save increases the stored line number by one, for example from 3 to
            // 4.
            if (sclRightCodeList.TypeOfDocumentation == CodeListClass.TypeOfDocumentation.AsLinestring)
            {
                this.mainMenuForm.zalriViaProjectSettingsIO.WriteLineNumber(
                    this.sProjectName, this.sDocumentationName,
                    this.mainMenuForm.zalriViaProjectSettingsIO.ReadLineNumberDocumentation(this.sProjectName, this.sDocumentationName) + 1);
            }

            this.mainMenuForm.zalriViaProjectSettingsIO.WriteTypeOfDocumentation(
              this.sProjectName, this.sDocumentationName, sclRightCodeList.TypeOfDocumentation);
            this.dummyGPSDig.ToDoWhenStorePoint();

            // OneCoordinate allows one delete-last and returns to digging, while AsLinestring
            // opens the form for more coordinates. For any other type, the form simply closes.
            switch (sclRightCodeList.TypeOfDocumentation)
            {
                case CodeListClass.TypeOfDocumentation.OneCoordinate:
                    this.mainMenuForm.AllowedToDeleteLastPoint = true;
                    this.dummyGPSDig.runDiggingForm();
                    break;

                case CodeListClass.TypeOfDocumentation.AsLinestring:
                    StoreMoreCoordinatesForm frmStoreMoreCoordinates = new StoreMoreCoordinatesForm(mainMenuForm, this.dummyGPSDig);
                    frmStoreMoreCoordinates.Visible = true;
                    frmStoreMoreCoordinates.Activate();
                    break;
            }
            this.DisposeAndClose();
        }
        #endregion

        #region Get a number of things

        /// <summary>
        /// Returns the selected description's SingleCodeList, or a newly constructed default when
        /// the description list is empty.
        /// </summary>
        private CodeListClass.SingleCodeList GetRightCodeList()
        {
            CodeListClass.SingleCodeList scl = new CodeListClass.SingleCodeList();
            if (comboBoxDPDescription.Items.Count > 0)
            {
                scl = (CodeListClass.SingleCodeList)comboBoxDPDescription.Items[comboBoxDPDescription.SelectedIndex];
            }

            return scl;
        }
        #endregion

        /// <summary>
        /// Redraws the ground first, so the digging form starts on a fresh background.
        /// </summary>
        internal void DiggingWindowStart()
        {
            this.dummyGPSDig.drawImageClass.gpsGetInfo.ReDrawGround();
            this.dummyGPSDig.runDiggingForm();
        }

        internal override void DisposeAndClose()
        { 
            // Does not stop DrawToScreenThread, so callers abort it before calling this. Handlers
            // are removed before any button is disposed.
            if (this.SaveButton != null)
            {
                this.SaveButton.Pressed -= new EventHandler(SaveButton_Pressed);
            }
            if (this.EditButton != null)
            {
                this.EditButton.Pressed -= new EventHandler(NewButton_Pressed);
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (this.DeleteLastPointButton != null)
            {
                this.DeleteLastPointButton.Pressed -= new EventHandler(DeleteLastPointButton_Pressed);
            }
            if (this.SettingsButton != null)
            {
                this.SettingsButton.Pressed -= new EventHandler(SettingsButton_Pressed);
            }

            if (this.DetailsButton != null)
            {
                this.DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            }
            if (this.ErasureButton != null)
            {
                this.ErasureButton.Pressed -= new EventHandler(ErasureButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.DeleteLastPointButton != null)
            {
                this.DeleteLastPointButton.Dispose();
            }
            if (this.SettingsButton != null)
            {
                this.SettingsButton.Dispose();
            }
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Dispose();
            }
            if (this.ErasureButton != null)
            {
                this.ErasureButton.Dispose();
            }
            if (this.comboBoxDPCategory != null)
            {
                this.comboBoxDPCategory.Dispose();
            }

            if (this.SaveButton != null)
            {
                this.SaveButton.Dispose();
            }
            if (this.EditButton != null)
            {
                this.EditButton.Dispose();
            }

            // Closes and disposes the form itself after its controls have been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
