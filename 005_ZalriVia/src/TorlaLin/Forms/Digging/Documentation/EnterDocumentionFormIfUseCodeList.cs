/*
 * Lets the operator log a documentation point by choosing a category, a code-list entry and a
 * remark, while a background thread redraws the live bucket coordinate and GPS fix quality about
 * ten times a second. Setup loads the code list and the project's last category and code, fills
 * the category box, and the category handler refills the description box with that category's
 * entries. Saving writes the chosen code, remark and documentation type to the project settings
 * and has the digging form store the point. It then moves on according to that type. Each button
 * that leaves the form aborts the drawing thread and then calls DisposeAndClose.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Business.Entities;
using ZalriVia.Forms;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.HelpClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation;

namespace TorlaLin.Forms.Digging.Documentation
{
    /// <summary>
    /// Form used for documentation when entries come from a code list; the caller passes in the
    /// digging form whose excavator state is shown and which is resumed when this form is left.
    /// </summary>
    public class EnterDocumentionFormIfUseCodeList : ZalriViaForm
    {
        /// <summary>
        /// Not used here beyond being passed on to AlterCodeListForm when the Edit button opens it.
        /// </summary>
        ToGoToWhenBackPushed toGoToWhenBackPushed;
        /// <summary>
        /// Decides which documentation list the Files button opens, and is passed on to
        /// AlterCodeListForm.
        /// </summary>
        ZalriViaProjectsValues.ToReturnTo toReturnTo;
        LabelDP labelDPCategory;
        ComboBoxDP comboBoxDPCategory;
        LabelDP labelDPDescription;
        ComboBoxDP comboBoxDPDescription;
        LabelDP labelDPRemark;
        TextBoxDP textBoxDPRemark;
        PictureBoxButton BackButton;
        PictureBoxButton DetailsButton;
        PictureBoxButton ErasureButton;
        PictureBoxButton SaveButton;
        PictureBoxButton EditButton;
        PictureBoxButton SettingsButton;
        PictureBoxButton DeleteLastPointButton;
        /// <summary>
        /// Supplies the excavator model read by every drawn frame, stores the point on save and is
        /// restarted by Back and single-coordinate saves.
        /// </summary>
        DiggingFormBase dummyGPSDig;
        string sProjectName;
        string sDocumentationName;
        /// <summary>
        /// Loaded once during setup; its categories fill the category box and its CodeLists entries
        /// fill the description box.
        /// </summary>
        CodeList codeListClass;
        /// <summary>
        /// Created during setup but started only from HandleCreated; the buttons that leave the
        /// form abort it.
        /// </summary>
        Thread DrawToScreenThread;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Read from the current project's settings during setup; used to preselect the category
        /// box.
        /// </summary>
        string lastCategory = string.Empty;
        /// <summary>
        /// Read from the current project's settings during setup, though the category handler reads
        /// the last code again itself.
        /// </summary>
        string lastCode = string.Empty;

        #region "Windows Form Designer generated code"

        public EnterDocumentionFormIfUseCodeList
        (MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming,
         string sProjectNameIncoming, string sDocumentationNameIncoming,
         ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, DiggingFormBase dummyGPSDigIncoming)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Fields are set before AddControlsAndCreateObjects because setup reads mainMenuForm
            // and the handlers rely on the project and documentation names.
            dummyGPSDig = dummyGPSDigIncoming;
            toReturnTo = toReturnToIncoming;
            mainMenuForm = mainMenuFormIncoming;
            toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
            sProjectName = sProjectNameIncoming;
            sDocumentationName = sDocumentationNameIncoming;
            AddControlsAndCreateObjects();
        }


        public override void AddControlsAndCreateObjects()
        {
            // The last category and code written by SaveButton_Pressed are read back here so the
            // previous choice is preselected.
            lastCategory = mainMenuForm.zalriViaProjectSettingsIO.ReadLastCategory(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
            lastCode = mainMenuForm.zalriViaProjectSettingsIO.ReadLastCode(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
            codeListClass = mainMenuForm.zalriViaProjectSettingsIO.ReadCodeList();

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            DeleteLastPointButton =
                mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                    mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 5, 1),
                    ImageFileRetriever.row_delete(), mainMenuForm.allTextStrings.Navigation_Delete);
            DeleteLastPointButton.Pressed += DeleteLastPointButton_Pressed;
            DetailsButton =
                mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                    mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 3, 1),
                    ImageFileRetriever.history_info(), mainMenuForm.allTextStrings.Project_Info);
            DetailsButton.Pressed += DetailsButton_Pressed;
            ErasureButton =
                mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                    mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 2, 1), ImageFileRetriever.Erase(),
                    mainMenuForm.allTextStrings.Hide);
            ErasureButton.Pressed += ErasureButton_Pressed;

            labelDPCategory = new LabelDP(this);
            labelDPCategory.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(20, 40), false);
            labelDPCategory.Size = mainMenuForm.graphicParameters.SizeComboBox;
            labelDPCategory.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);
            labelDPCategory.Text = mainMenuForm.allTextStrings.Documentation_Category + ":";
            labelDPCategory.BringToFront();
            // Both combo boxes exist before the handler below is attached, because that handler
            // fills comboBoxDPDescription and runs whenever a category is selected.
            comboBoxDPCategory = new ComboBoxDP(this, mainMenuForm);
            comboBoxDPDescription = new ComboBoxDP(this, mainMenuForm);

            comboBoxDPCategory.SelectedIndexChanged += comboBoxDPCategory_SelectedIndexChanged;
            comboBoxDPCategory.Location = SizeAndLocationClass.GetLocationBelowControl(labelDPCategory);
            // The drop-down may grow as tall as the whole form.
            comboBoxDPCategory.DropDownHeight = Height;
            comboBoxDPCategory.Size = mainMenuForm.graphicParameters.SizeComboBox;
            foreach (var singleCategory in codeListClass.GetAllCategories())
            {
                comboBoxDPCategory.AddItem(singleCategory);
            }
            // IndexOf gives -1 when the saved category is no longer in the list, for example after
            // the code list changed; the selection then falls back to the first category.
            var iIndexOfLastCategory = comboBoxDPCategory.Items.IndexOf(lastCategory);
            if (iIndexOfLastCategory < 0)
                iIndexOfLastCategory = 0;
            // With an empty code list no index is set, so the description box stays empty and the
            // save path falls back to an empty entry.
            if (comboBoxDPCategory.Items.Count > 0)
                comboBoxDPCategory.SelectedIndex = iIndexOfLastCategory;

            comboBoxDPCategory.BringToFront();


            labelDPDescription = new LabelDP(this);
            labelDPDescription.Location = SizeAndLocationClass.GetLocationBelowControl(comboBoxDPCategory);
            labelDPDescription.Size = mainMenuForm.graphicParameters.SizeComboBox;
            labelDPDescription.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);
            labelDPDescription.Text = mainMenuForm.allTextStrings.Documentation_Description + "(" + mainMenuForm.allTextStrings.Documentation_EnterCode + "):";
            labelDPDescription.BringToFront();
            comboBoxDPDescription.Location = SizeAndLocationClass.GetLocationBelowControl(labelDPDescription);
            comboBoxDPDescription.Size = mainMenuForm.graphicParameters.SizeComboBox;
            comboBoxDPDescription.DropDownHeight = Height;

            labelDPRemark = new LabelDP(this);
            labelDPRemark.Location = SizeAndLocationClass.GetLocationBelowControl(comboBoxDPDescription);
            labelDPRemark.Size = mainMenuForm.graphicParameters.SizeComboBox;
            labelDPRemark.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);
            labelDPRemark.Text = mainMenuForm.allTextStrings.Documentation_EnterRemark + ":";
            labelDPRemark.BringToFront();
            var RemarkLocation = SizeAndLocationClass.GetLocationBelowControl(labelDPRemark);
            // The remark box takes its width, height and font from the description combo box, so
            // the three inputs line up in one column.
            textBoxDPRemark = new TextBoxDP(this,
                new Rectangle(RemarkLocation.X, RemarkLocation.Y, comboBoxDPDescription.Size.Width,
                    comboBoxDPDescription.Size.Height), comboBoxDPDescription.Font);
            textBoxDPRemark.BackColor = ColorDP.ZalriViaWhite;
            textBoxDPRemark.ForeColor = ColorDP.TextBoxDPForeColor;
            textBoxDPRemark.BringToFront();
            comboBoxDPDescription.BringToFront();
            SaveButton =
                mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                    mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), ImageFileRetriever.Log(),
                    mainMenuForm.allTextStrings.Digging_Measure);
            SaveButton.Pressed += SaveButton_Pressed;
            EditButton =
                mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                    mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1),
                    ImageFileRetriever.Environment_Edit(), mainMenuForm.allTextStrings.Navigation_Edit);
            EditButton.Pressed += NewButton_Pressed;
            // When a site from the office is loaded and the code list is in use, the Edit button
            // is hidden so the code list cannot be altered from here.
            if (mainMenuForm.SiteFromDPOffice != null && mainMenuForm.UseCodeList)
            {
                EditButton.Visible = false;
            }

            SettingsButton =
                mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                    mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), ImageFileRetriever.scroll_replace(),
                    mainMenuForm.allTextStrings.Navigation_Files);
            SettingsButton.Pressed += SettingsButton_Pressed;

            // The drawing thread is started only after every control exists, because each frame
            // reads labelDPCategory's location and size, and once the window has its handle,
            // because its first Invoke ends the loop without one.
            ThreadStart newThreadStart = DrawToScreen;
            DrawToScreenThread = new Thread(newThreadStart);
            HandleCreated += (sender, e) => DrawToScreenThread.Start();
 

            // The remark is not typed into the box directly; gaining focus opens an input dialog
            // instead.
            textBoxDPRemark.GotFocus += textBoxDPRemark_GotFocus;
        }

        void textBoxDPRemark_GotFocus(object sender, EventArgs e)
        {
            // Focus is moved to the category box first, so the remark box is not the control that
            // regains focus when the dialog closes.
            comboBoxDPCategory.Focus();
            WriteInfoForm writeInfoForm = new WriteInfoForm(mainMenuForm, labelDPRemark.Text, true);
            writeInfoForm.Enabled = true;
            // Only OK copies the dialog's text; Cancel leaves the existing remark unchanged.
            if (writeInfoForm.ShowDialog() == DialogResult.OK)
            {
                textBoxDPRemark.Text = writeInfoForm.Text;
            }
            writeInfoForm.DisposeAndClose();
        }

        /// <summary>
        /// Runs on its own thread and marshals every frame onto the UI thread with Invoke, then
        /// sleeps 100 ms, so the display updates about ten times a second.
        /// </summary>
        void DrawToScreen()
        {
            try
            {
                while (true)
                {
                    // Invoke blocks until the frame is drawn, so frames never overlap.
                    Invoke(new ThreadStart(delegate
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                        // The surface check is skipped before the excavator is recalculated, so
                        // only the bucket position is worked out for this display.
                        dummyGPSDig.drawImageClass.updateExcavator.bSkipSurfaceCheck = true;
                        dummyGPSDig.drawImageClass.updateExcavator.EquateExcavator(
                            ref dummyGPSDig.drawImageClass.fBucketHeightComparedToDiggingHeight,
                            ref dummyGPSDig.drawImageClass.heightOfBucketEnum, true);
                        var realBucketCoordinate = dummyGPSDig.drawImageClass.updateExcavator.GetRealBucketCoordinate();
                        // liney is passed by ref and advanced by each call, so the four text lines
                        // stack downward to the right of the category label.
                        int liney = 0;
                        // X is shown as north, Y as east and Z as height, each with three
                        // decimals; 1234.5 prints as 1234.500 followed by the length unit.
                        mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(labelDPCategory.Location,
                            labelDPCategory.Size, ref liney,
                            mainMenuForm.allTextStrings.Project_North + ": " +
                            realBucketCoordinate.X.ToString("F3") +
                            mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                            Graphics_ZalriViaForm);
                        mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(labelDPCategory.Location,
                            labelDPCategory.Size, ref liney,
                            mainMenuForm.allTextStrings.Project_East + ": " + realBucketCoordinate.Y.ToString("F3") +
                            mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                            Graphics_ZalriViaForm);
                        mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(labelDPCategory.Location,
                            labelDPCategory.Size, ref liney,
                            mainMenuForm.allTextStrings.Digging_Height + ": " + realBucketCoordinate.Z.ToString("F3") +
                            mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                            Graphics_ZalriViaForm);
                        mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(labelDPCategory.Location,
                            labelDPCategory.Size, ref liney,
                            mainMenuForm.allTextStrings.GPS_FixQuality + ": " + mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality),
                            Graphics_ZalriViaForm);
                        // The background and text are drawn on the form's graphics, and refreshing
                        // the picture box shows the finished frame.
                        PictureBox_ZalriViaForm.Refresh();
                    }));
                    Thread.Sleep(100);
                }
            }
            catch (ObjectDisposedException e)
            {
                e.ToString();
            }
            catch (InvalidOperationException e)
            {
                e.ToString();
            }
        }

        private void SettingsButton_Pressed(object sender, EventArgs e)
        {
            // Opened from the project setup menu, the form returns to the list of all
            // documentations; otherwise it returns to this project's documentation list.
            if (toReturnTo == ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu)
            {
                AllDocumenationsForm projectSettingsForm = new AllDocumenationsForm(mainMenuForm);
                projectSettingsForm.Visible = true;
                projectSettingsForm.Activate();
            }
            else
            {
                DocumenationsForm documenationsForm = new DocumenationsForm(mainMenuForm, sProjectName, dummyGPSDig);
                documenationsForm.Visible = true;
                documenationsForm.Activate();
            }
            DrawToScreenThread.Abort();
            DisposeAndClose();
        }

        /// <summary>
        /// Only one deletion is allowed per stored single-coordinate point: the flag is set after
        /// such a save and cleared here once the user confirms.
        /// </summary>
        private void DeleteLastPointButton_Pressed(object sender, EventArgs e)
        {
            if (!mainMenuForm.AllowedToDeleteLastPoint)
            {
                MessageBoxDP ErrorKP = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.Documentation_OnlyOneCanBeDeleted,
                    MessageBoxDP.Buttons.OK);
                ErrorKP.ShowDialog();
            }
            else
            {
                MessageBoxDP ErrorKP = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.AreYouSureYouWantToDeleteLastLog,
                    MessageBoxDP.Buttons.YesAndNo);
                if (ErrorKP.ShowDialog() == DialogResult.Yes)
                {
                    mainMenuForm.AllowedToDeleteLastPoint = false;
                    // The flag is cleared before the deletion, so a second press shows the
                    // only-one message instead of deleting an earlier point.
                    mainMenuForm.zalriViaProjectSettingsIO.DeleteLastLogPoint(sProjectName, sDocumentationName);
                }
            }
        }

        /// <summary>
        /// Refills the description box with every code-list entry whose Category equals the
        /// selected category text, then preselects the entry whose Code matches the project's last
        /// saved code.
        /// </summary>
        void comboBoxDPCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first keeps entries from a previously selected category out of the list.
            comboBoxDPDescription.Items.Clear();
            for (int i = 0; i < codeListClass.CodeLists.Count; i++)
            {
                if (Convert.ToString(comboBoxDPCategory.Items[comboBoxDPCategory.SelectedIndex]) == codeListClass.CodeLists[i].Category)
                {
                    comboBoxDPDescription.AddItem(codeListClass.CodeLists[i]);
                }
            }

            // If no entry of this category has the last code, the first entry is selected.
            int iIndexOfLastCode = 0;
            for (int i = 0; i < codeListClass.CodeLists.Count; i++)
            {
                // IndexOf confirms the entry is in the filtered list; for a category with entries
                // A, B and C and last code equal to B's code, index 1 is chosen.
                if (comboBoxDPDescription.Items.IndexOf(codeListClass.CodeLists[i]) > -1 &&
                    mainMenuForm.zalriViaProjectSettingsIO.ReadLastCode(sProjectName) == codeListClass.CodeLists[i].Code)
                {
                    iIndexOfLastCode = comboBoxDPDescription.Items.IndexOf(codeListClass.CodeLists[i]);
                    break;
                }
            }
            if (comboBoxDPDescription.Items.Count > 0)
                comboBoxDPDescription.SelectedIndex = iIndexOfLastCode;
        }

        void ErasureButton_Pressed(object sender, EventArgs e)
        {
            // The number of documentation points now displayed is saved as the ignore-before line
            // for the current documentation, so those points are hidden from the display. For
            // example, 12 displayed points write 12.
            mainMenuForm.zalriViaProjectSettingsIO.WriteIgnoreBeforeLineNumber
                (mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation
                     (mainMenuForm.zalriViaProjectSettingsIO.CurrentProject),
                 mainMenuForm.DocumentationStructForDisplaying.Count);
            // The in-memory list is cleared and the ground is redrawn, so the hidden points
            // disappear at once.
            mainMenuForm.DocumentationStructForDisplaying.Clear();
            dummyGPSDig.drawImageClass.gpsGetInfo.ReDrawGround();
        }

        void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // Shows details of the selected code entry, or of an empty entry when the description
            // box is empty.
            DocumentionInfoFormCodeList newDocumentionInfoFormCodeList = new DocumentionInfoFormCodeList
                (mainMenuForm, GetRightCodeList());
            newDocumentionInfoFormCodeList.ShowDialog();
        }

        void NewButton_Pressed(object sender, EventArgs e)
        {
            AlterCodeListForm alterCodeListForm = new AlterCodeListForm(mainMenuForm,
                toGoToWhenBackPushed, sProjectName, sDocumentationName, toReturnTo, dummyGPSDig);

            alterCodeListForm.Visible = true;
            alterCodeListForm.Activate();
            DrawToScreenThread.Abort();
            DisposeAndClose();
        }

        void GoToDocWrite(DocumentationWriteForm.TypeOfValueToChangeDocumentation doctype)
        {
        }

        /// <summary>
        /// Restarts the digging form before this form is closed.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            dummyGPSDig.runDiggingForm();
            DrawToScreenThread.Abort();
            DisposeAndClose();
        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            // The drawing thread is stopped before any settings are written, so no further frame
            // is drawn while the form is being saved and closed.
            DrawToScreenThread.Abort();
            string strCategory = string.Empty;
            if (comboBoxDPCategory.Items.Count > 0)
                strCategory = Convert.ToString(comboBoxDPCategory.Items[comboBoxDPCategory.SelectedIndex]);
            string strCode = string.Empty;
            if (comboBoxDPDescription.Items.Count > 0)
                strCode = ((CodeList.SingleCodeList)comboBoxDPDescription.Items[comboBoxDPDescription.SelectedIndex]).Code;

            // The selection is saved as the project's last category and code, so the next time the
            // form opens it preselects them.
            mainMenuForm.zalriViaProjectSettingsIO.WriteLastCategory(sProjectName, strCategory);
            mainMenuForm.zalriViaProjectSettingsIO.WriteLastCode(sProjectName, strCode);

            // With no descriptions this is an empty entry, so its default code and type are
            // written.
            CodeList.SingleCodeList singleCodeListUsed = GetRightCodeList();

            mainMenuForm.zalriViaProjectSettingsIO.WriteDocumentationCode(sProjectName, sDocumentationName, singleCodeListUsed.Code);
            mainMenuForm.zalriViaProjectSettingsIO.WriteDocumentationRemark(sProjectName, sDocumentationName, textBoxDPRemark.Text);


            // Each line entry advances the documentation's line number before it is stored; a
            // stored value of 3 becomes 4.
            if (singleCodeListUsed.TypeOfDocumentation == CodeList.TypeOfDocumentation.Line)
            {
                mainMenuForm.zalriViaProjectSettingsIO.WriteLineNumber(sProjectName, sDocumentationName,
                mainMenuForm.zalriViaProjectSettingsIO.ReadLineNumberDocumentation(sProjectName, sDocumentationName) + 1);
            }

            mainMenuForm.zalriViaProjectSettingsIO.WriteTypeOfDocumentation(sProjectName, sDocumentationName, singleCodeListUsed.TypeOfDocumentation);

            // The point is stored by the digging form after the code, remark and type are written.
            dummyGPSDig.ToDoWhenStorePoint();
            // A single coordinate re-enables deletion and returns to digging; a line opens a form
            // to collect more coordinates; any other type just closes this form.
            switch (singleCodeListUsed.TypeOfDocumentation)
            {
                case CodeList.TypeOfDocumentation.SingleCoordinate:
                    mainMenuForm.AllowedToDeleteLastPoint = true;
                    dummyGPSDig.runDiggingForm();
                    break;
                case CodeList.TypeOfDocumentation.Line:
                    StoreMoreCoordinatesForm storeMoreCoordinatesForm = new StoreMoreCoordinatesForm(mainMenuForm, dummyGPSDig);
                    storeMoreCoordinatesForm.Visible = true;
                    storeMoreCoordinatesForm.Activate();
                    break;
            }
            DisposeAndClose();
        }

        /// <summary>
        /// Returns the selected description entry, or a new empty entry when the description box
        /// has no items, so callers never index an empty list.
        /// </summary>
        private CodeList.SingleCodeList GetRightCodeList()
        {
            CodeList.SingleCodeList singleCodeListUsed = new CodeList.SingleCodeList();
            if (comboBoxDPDescription.Items.Count > 0)
                singleCodeListUsed = (CodeList.SingleCodeList)comboBoxDPDescription.Items[comboBoxDPDescription.SelectedIndex];
            return singleCodeListUsed;
        }


        /// <summary>
        /// Redraws the ground before restarting the digging form, so the display is current when
        /// digging resumes.
        /// </summary>
        public void DiggingWindowStart()
        {
            dummyGPSDig.drawImageClass.gpsGetInfo.ReDrawGround();
            dummyGPSDig.runDiggingForm();
        }

        /// <summary>
        /// Detaches each button handler, then disposes the picture box, the buttons and the
        /// category box before closing the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (SaveButton != null)
                SaveButton.Pressed -= SaveButton_Pressed;
            if (EditButton != null)
                EditButton.Pressed -= NewButton_Pressed;
            if (BackButton != null)
                BackButton.Pressed -= BackButton_Pressed;
            if (DeleteLastPointButton != null)
                DeleteLastPointButton.Pressed -= DeleteLastPointButton_Pressed;
            if (SettingsButton != null)
                SettingsButton.Pressed -= SettingsButton_Pressed;
            if (DetailsButton != null)
                DetailsButton.Pressed -= DetailsButton_Pressed;
            if (ErasureButton != null)
                ErasureButton.Pressed -= ErasureButton_Pressed;
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (DeleteLastPointButton != null)
                DeleteLastPointButton.Dispose();
            if (SettingsButton != null)
                SettingsButton.Dispose();
            if (DetailsButton != null)
                DetailsButton.Dispose();
            if (ErasureButton != null)
                ErasureButton.Dispose();
            if (comboBoxDPCategory != null)
                comboBoxDPCategory.Dispose();
            if (SaveButton != null)
                SaveButton.Dispose();
            if (EditButton != null)
                EditButton.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: designer components are released only on an explicit
            // dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            // EnterDocumentionFormIfUseCodeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "EnterDocumentionFormIfUseCodeList";
            this.Text = "EnterDocumentionFormIfUseCodeList";
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion
}
