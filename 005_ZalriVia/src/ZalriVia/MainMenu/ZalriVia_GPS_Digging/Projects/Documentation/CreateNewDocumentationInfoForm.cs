/*
 * Lets the user add a code-list entry (category, description, code) or edit an existing one, and
 * saves the whole list through the main menu's project settings. Each constructor stores the
 * navigation context and then calls AddControlsAndCreateObjects, which loads the stored code list
 * and the last-used category. It then builds three label and text-box pairs stacked top to bottom
 * and, in edit mode, fills them from the item being changed. Focusing a text box opens a modal
 * WriteInfoForm whose text is copied back on OK. Save validates the fields, replaces or appends
 * the entry, persists the list and the remembered values, and opens AlterCodeListForm; Back opens
 * that form without saving, and both exits set closePressed before teardown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation
{
    class CreateNewDocumentationInfoForm : ZalriViaForm
    {
        #region Private Declarations
        private IContainer components;
     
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
            this.Name = "CreateNewDocumentationInfoForm";
            this.Text = "CreateNewDocumentationInfoForm";
            this.ResumeLayout(false);
        }
        #endregion Windows Form Designer generated code

        #region Contructor

        /// <summary>
        /// Filled in AddControlsAndCreateObjects from the current project's stored last category
        /// and used as the category box's starting text.
        /// </summary>
        string lastCategory = String.Empty;
        /// <summary>
        /// Filled in AddControlsAndCreateObjects from the current project's stored last code.
        /// </summary>
        string lastCode = String.Empty;

        /// <summary>
        /// Opens the form for a new entry: changeSingleItem stays null, so Save appends an item
        /// without removing anything. The fields must be set before AddControlsAndCreateObjects,
        /// because that method reads mainMenuForm.
        /// </summary>
        internal CreateNewDocumentationInfoForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectNameIncoming, string sDocumentationNameIncoming, TorlaLin.HelpClasses.ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, global::ZalriVia.Forms.DiggingFormBase dummyGPSDigIncoming)
        {
            InitializeComponent();
            this.dummyGPSDig = dummyGPSDigIncoming;

            toReturnTo = toReturnToIncoming;
            mainMenuForm = mainMenuFormIncoming;
            toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;

            sProjectName = sProjectNameIncoming;
            sDocumentationName = sDocumentationNameIncoming;           

            AddControlsAndCreateObjects();
        }
        #endregion Contructor

        #region Contructor

        /// <summary>
        /// Opens the form to edit changeThisItem. It must be stored before
        /// AddControlsAndCreateObjects runs, because that method copies its Category, Code and
        /// Description into the text boxes, and Save later removes it before adding the edited
        /// copy.
        /// </summary>
        internal CreateNewDocumentationInfoForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectNameIncoming, string sDocumentationNameIncoming, TorlaLin.HelpClasses.ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, global::ZalriVia.Forms.DiggingFormBase dummyGPSDigIncoming, ZalriVia.Business.Entities.CodeList.SingleCodeList changeThisItem)
        {
            InitializeComponent();
            this.dummyGPSDig = dummyGPSDigIncoming;

            toReturnTo = toReturnToIncoming;
            mainMenuForm = mainMenuFormIncoming;
            toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;

            sProjectName = sProjectNameIncoming;
            sDocumentationName = sDocumentationNameIncoming;
            this.changeSingleItem = changeThisItem;

            AddControlsAndCreateObjects();
        }
        #endregion Contructor
        /// <summary>
        /// Loaded once when the form is built; Save changes this instance and stores it whole.
        /// </summary>
        private ZalriVia.Business.Entities.CodeList codeListClass;
        /// <summary>
        /// Null for a new entry; otherwise this is the entry that Save removes and replaces.
        /// </summary>
        private ZalriVia.Business.Entities.CodeList.SingleCodeList changeSingleItem;
        private LabelDP labelDPCategory;
        private TextBoxDP textBoxDPCategory;
        private LabelDP labelDPDescription;
        private TextBoxDP textBoxDPDescription;
        private LabelDP labelDPCode;
        private TextBoxDP textBoxDPCode;
        private PictureBoxButton BackButton;
        private PictureBoxButton SaveButton;
        /// <summary>
        /// Set by Back and by a successful Save before the form is replaced, so that GoToWriteInfo
        /// stops opening the entry dialog once the form is closing.
        /// </summary>
        private bool closePressed = false;

        /// <summary>
        /// Incremented on every text-box GotFocus; the focus handlers open the entry dialog only
        /// while it is above 1.
        /// </summary>
        private int focusCounter = 2;

        /// <summary>
        /// Reads the remembered category and code for the current project and the stored code list
        /// before building any control. Controls are created top-down because each location comes
        /// from GetLocationBelowControl of the control above, so reordering these blocks changes
        /// the layout.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // The remembered values are read for CurrentProject here, while Save writes them under
            // sProjectName.
            this.lastCategory = mainMenuForm.zalriViaProjectSettingsIO.ReadLastCategory(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
            this.lastCode = mainMenuForm.zalriViaProjectSettingsIO.ReadLastCode(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);

            // The list loaded here is the one Save edits and stores back.
            codeListClass = mainMenuForm.zalriViaProjectSettingsIO.ReadCodeList();

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            // Back and Save buttons
            this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
            BackButton.Focus();

            labelDPCategory = new LabelDP(this);
            labelDPCategory.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(20, 40), false);
            labelDPCategory.Size = this.mainMenuForm.graphicParameters.SizeComboBox;
            labelDPCategory.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);
            labelDPCategory.Text = this.mainMenuForm.allTextStrings.Documentation_Category +":";
            labelDPCategory.BringToFront();

            this.PictureBox_ZalriViaForm.Focus();

            // Each box sits directly under its label and is sized like a combo box from
            // graphicParameters; the description and code boxes reuse labelDPCategory's font.
            textBoxDPCategory = new TextBoxDP(this, new Rectangle(SizeAndLocationClass.GetLocationBelowControl(labelDPCategory).X, SizeAndLocationClass.GetLocationBelowControl(labelDPCategory).Y, mainMenuForm.graphicParameters.SizeComboBox.Width, mainMenuForm.graphicParameters.SizeComboBox.Height), labelDPCategory.Font);
            // New entries start with the category saved last for the project, so entries in one
            // category need not retype it.
            textBoxDPCategory.Text = lastCategory;
            textBoxDPCategory.BringToFront();

            labelDPDescription = new LabelDP(this);
            labelDPDescription.Location = SizeAndLocationClass.GetLocationBelowControl(textBoxDPCategory);
            labelDPDescription.Size = this.mainMenuForm.graphicParameters.SizeComboBox;
            labelDPDescription.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);
            labelDPDescription.Text = this.mainMenuForm.allTextStrings.Documentation_Description;
            labelDPDescription.BringToFront();

            textBoxDPDescription = new TextBoxDP(this, new Rectangle(SizeAndLocationClass.GetLocationBelowControl(labelDPDescription).X, SizeAndLocationClass.GetLocationBelowControl(labelDPDescription).Y, mainMenuForm.graphicParameters.SizeComboBox.Width, mainMenuForm.graphicParameters.SizeComboBox.Height), labelDPCategory.Font);
            textBoxDPDescription.BringToFront();

            labelDPCode = new LabelDP(this);
            labelDPCode.Location = SizeAndLocationClass.GetLocationBelowControl(textBoxDPDescription);
            labelDPCode.Size = this.mainMenuForm.graphicParameters.SizeComboBox;
            labelDPCode.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);
            labelDPCode.Text = this.mainMenuForm.allTextStrings.Documentation_EnterCode;
            labelDPCode.BringToFront();

            textBoxDPCode = new TextBoxDP(this, new Rectangle(SizeAndLocationClass.GetLocationBelowControl(labelDPCode).X, SizeAndLocationClass.GetLocationBelowControl(labelDPCode).Y, mainMenuForm.graphicParameters.SizeComboBox.Width, mainMenuForm.graphicParameters.SizeComboBox.Height), labelDPCategory.Font);
            textBoxDPCode.BringToFront();

            this.SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
            this.SaveButton.Pressed += new EventHandler(SaveButton_Pressed);

            // The focus handlers are attached after the earlier Focus calls, so those calls do not
            // open the entry dialog.
            textBoxDPDescription.GotFocus += new EventHandler(textBoxDPDescription_GotFocus);
            textBoxDPCode.GotFocus += new EventHandler(textBoxDPCode_GotFocus);
            textBoxDPCategory.GotFocus += new EventHandler(textBoxDPCategory_GotFocus);
            // In edit mode the item's own values overwrite the prefilled last category.
            if (changeSingleItem != null)
            {
                this.textBoxDPCategory.Text = changeSingleItem.Category;
                this.textBoxDPCode.Text = changeSingleItem.Code;
                this.textBoxDPDescription.Text = changeSingleItem.Description;
            }
        }

        /// <summary>
        /// Moves focus to the Back button first, so that the text box does not hold focus while the
        /// modal dialog is open, and then prompts with the label's text.
        /// </summary>
        void textBoxDPCategory_GotFocus(object sender, EventArgs e)
        {
            if (focusCounter > 1)
            {
                this.BackButton.Focus();
                GoToWriteInfo(textBoxDPCategory, labelDPCategory);
            }
            focusCounter++;
        }

        /// <summary>
        /// Same pattern as the category handler, applied to the code field.
        /// </summary>
        void textBoxDPCode_GotFocus(object sender, EventArgs e)
        {
            if (focusCounter > 1)
            {
                this.BackButton.Focus();
                GoToWriteInfo(textBoxDPCode, labelDPCode);
            }
            focusCounter++;
        }

        /// <summary>
        /// Same pattern as the category handler, applied to the description field.
        /// </summary>
        void textBoxDPDescription_GotFocus(object sender, EventArgs e)
        {
            if (focusCounter > 1)
            {
                this.BackButton.Focus();
                GoToWriteInfo(textBoxDPDescription, labelDPDescription);
            }
            focusCounter++;
        }

        /// <summary>
        /// Shows a modal WriteInfoForm that uses the label text as its prompt. The dialog's Text
        /// replaces the box only on OK, so a cancel keeps the previous value, and the dialog is
        /// disposed either way.
        /// </summary>
        private void GoToWriteInfo(TextBoxDP textBox, LabelDP label)
        {
            if (!closePressed)
            {
                TorlaLin.Forms.WriteInfoForm writeInfoForm = new TorlaLin.Forms.WriteInfoForm(mainMenuForm, label.Text, true);
                writeInfoForm.Enabled = true;
                DialogResult dialogResult = writeInfoForm.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    textBox.Text = writeInfoForm.Text;
                }

                writeInfoForm.DisposeAndClose();
            }
        }

        #region BackButton_Pressed
        /// <summary>
        /// Sets closePressed first, so focus changes while the next form opens and this one is
        /// disposed do not start the dialog. Nothing is saved on this path.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            closePressed = true;
            GoToEnterForm();
            DisposeAndClose();
        }
        #endregion

        /// <summary>
        /// Opens a new AlterCodeListForm with this form's navigation context. Callers dispose this
        /// form afterwards, so the list form is shown before this one closes.
        /// </summary>
        private void GoToEnterForm()
        {
            AlterCodeListForm alterDocumenationInfoForm =
                new AlterCodeListForm(mainMenuForm, toGoToWhenBackPushed, sProjectName, sDocumentationName, toReturnTo, dummyGPSDig);
            alterDocumenationInfoForm.Visible = true;
            alterDocumenationInfoForm.Activate();
        }

        /// <summary>
        /// Category and Code must both be non-empty; Description may be left empty.
        /// </summary>
        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            {
                bool okText = true;
                // Example: category "A" with an empty code shows the message, saves nothing and
                // leaves the form open.
                if (textBoxDPCategory.Text == String.Empty || textBoxDPCode.Text == String.Empty)
                {
                    okText = false;
                    MessageBoxDP messageBoxDP = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.License_NotValid, MessageBoxDP.Buttons.OK);
                    messageBoxDP.ShowDialog();
                }

                if (okText)
                {
                    closePressed = true;

                    // An edit is done as remove-then-add: the old entry is removed, and a new
                    // SingleCodeList built from the boxes is added in its place.
                    if (changeSingleItem != null)
                    {
                        codeListClass.RemoveSingleCode(changeSingleItem);
                    }

                    ZalriVia.Business.Entities.CodeList.SingleCodeList addItem = new ZalriVia.Business.Entities.CodeList.SingleCodeList();
                    addItem.Category = textBoxDPCategory.Text;
                    addItem.Description = textBoxDPDescription.Text;
                    addItem.Code = textBoxDPCode.Text;

                    // The entry is added to the in-memory list first; the stored list changes only
                    // with the next line.
                    codeListClass.Add(addItem);

                    // The whole list is written back, and then the category and code are
                    // remembered under sProjectName for the next new entry.
                    mainMenuForm.zalriViaProjectSettingsIO.StoreCodeList(codeListClass);

                    mainMenuForm.zalriViaProjectSettingsIO.WriteLastCategory(sProjectName, textBoxDPCategory.Text);
                    mainMenuForm.zalriViaProjectSettingsIO.WriteLastCode(sProjectName, textBoxDPCode.Text);

                    // The next form opens before this one is disposed, as on the Back path.
                    GoToEnterForm();
                    DisposeAndClose();
                }
            }
        }

        #region Dispose Method
        /// <summary>
        /// Detaches the Pressed handlers first; a delegate built from the same method and target
        /// matches the one added. It then disposes the picture box, the buttons and the category
        /// box before UseFulDisposeMethods closes the form. The null checks let it run even if
        /// AddControlsAndCreateObjects did not finish.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (SaveButton != null)
            {
                this.SaveButton.Pressed -= new EventHandler(SaveButton_Pressed);
            }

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

            if (this.textBoxDPCategory != null)
            {
                this.textBoxDPCategory.Dispose();
            }

            if (SaveButton != null)
            {
                this.SaveButton.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region Private Declarations
        
        /// <summary>
        /// Passed unchanged to AlterCodeListForm on both exits.
        /// </summary>
        private TorlaLin.HelpClasses.ZalriViaProjectsValues.ToReturnTo toReturnTo;

        /// <summary>
        /// Handed on to AlterCodeListForm on both exits.
        /// </summary>
        private global::ZalriVia.Forms.DiggingFormBase dummyGPSDig;
        private ToGoToWhenBackPushed toGoToWhenBackPushed;
        private string sProjectName;
        private string sDocumentationName;
        #endregion
    }
}
