/*
 * Lets the user enter a category, a description and a code, and saves them as one entry of the
 * code list, either as a new entry or in place of an existing one. Each constructor stores the
 * navigation values and then builds the controls. The category box is prefilled with the last
 * category saved for the current project, or all three boxes are filled from the entry being
 * edited. Touching a text box opens a separate input dialog whose result is written back into that
 * box. Save checks the fields and stores the whole code list and the last category and code; both
 * Save and Back reopen the code list screen before closing this form.
 */
using ZalriVia;
using ZalriVia.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TorlaLin.Forms.Digging.Documentation
{
	public class CreateNewDocumentationInfoForm : ZalriViaForm
	{
		/// <summary>
		/// Opens the form for a new entry; changeSingleItem stays null, which Save reads as "add"
		/// rather than "replace".
		/// </summary>
		public CreateNewDocumentationInfoForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectNameIncoming, string sDocumentationNameIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, DiggingFormBase dummyGPSDigIncoming)
		{
			this.InitializeComponent();
			this.dummyGPSDig = dummyGPSDigIncoming;
			this.toReturnTo = toReturnToIncoming;
			this.mainMenuForm = mainMenuFormIncoming;
			this.toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
			this.sProjectName = sProjectNameIncoming;
			this.sDocumentationName = sDocumentationNameIncoming;
			this.AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Opens the form to edit changeThisItem: its values fill the boxes, and Save removes it
		/// from the code list before adding the edited copy.
		/// </summary>
		public CreateNewDocumentationInfoForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectNameIncoming, string sDocumentationNameIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, DiggingFormBase dummyGPSDigIncoming, ZalriVia.Business.Entities.CodeList.SingleCodeList changeThisItem)
		{
			this.InitializeComponent();
			this.dummyGPSDig = dummyGPSDigIncoming;
			this.toReturnTo = toReturnToIncoming;
			this.mainMenuForm = mainMenuFormIncoming;
			this.toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
			this.sProjectName = sProjectNameIncoming;
			this.sDocumentationName = sDocumentationNameIncoming;
			this.changeSingleItem = changeThisItem;
			this.AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			// The stored last category becomes the default text of the category box, so a run of
			// entries in one category needs no retyping.
			this.lastCategory = this.mainMenuForm.zalriViaProjectSettingsIO.ReadLastCategory(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
			this.lastCode = this.mainMenuForm.zalriViaProjectSettingsIO.ReadLastCode(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
			// The whole code list is loaded once here; Save changes this in-memory copy and stores
			// it back as a whole.
			this.codeListClass = this.mainMenuForm.zalriViaProjectSettingsIO.ReadCodeList();
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), base.Graphics_ZalriViaForm, this.mainMenuForm);
			this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
			this.BackButton.Pressed += this.BackButton_Pressed;
			this.BackButton.Focus();
			this.labelDPCategory = new LabelDP(this);
			// Only the first label gets a fixed position; every later label and box is placed
			// directly below the control before it, so moving this label moves the whole column.
			this.labelDPCategory.Location = SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.Point(20, 40), false);
			this.labelDPCategory.Size = this.mainMenuForm.graphicParameters.SizeComboBox;
			this.labelDPCategory.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);
			LabelDP labelDP = this.labelDPCategory;
			labelDP.Text = string.Concat(new object[]
			{
				this.mainMenuForm.allTextStrings.Documentation_Category,
				":"
			});
			this.labelDPCategory.BringToFront();
			base.PictureBox_ZalriViaForm.Focus();
			// All three text boxes take the category label's font and the standard combo box size,
			// so they match each other.
			this.textBoxDPCategory = new TextBoxDP(this, new System.Drawing.Rectangle(SizeAndLocationClass.GetLocationBelowControl(this.labelDPCategory).X, SizeAndLocationClass.GetLocationBelowControl(this.labelDPCategory).Y, this.mainMenuForm.graphicParameters.SizeComboBox.Width, this.mainMenuForm.graphicParameters.SizeComboBox.Height), this.labelDPCategory.Font);
			this.textBoxDPCategory.Text = this.lastCategory;
			this.textBoxDPCategory.BringToFront();
			this.labelDPDescription = new LabelDP(this);
			this.labelDPDescription.Location = SizeAndLocationClass.GetLocationBelowControl(this.textBoxDPCategory);
			this.labelDPDescription.Size = this.mainMenuForm.graphicParameters.SizeComboBox;
			this.labelDPDescription.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);
			this.labelDPDescription.Text = this.mainMenuForm.allTextStrings.Documentation_Description;
			this.labelDPDescription.BringToFront();
			this.textBoxDPDescription = new TextBoxDP(this, new System.Drawing.Rectangle(SizeAndLocationClass.GetLocationBelowControl(this.labelDPDescription).X, SizeAndLocationClass.GetLocationBelowControl(this.labelDPDescription).Y, this.mainMenuForm.graphicParameters.SizeComboBox.Width, this.mainMenuForm.graphicParameters.SizeComboBox.Height), this.labelDPCategory.Font);
			this.textBoxDPDescription.BringToFront();
			this.labelDPCode = new LabelDP(this);
			this.labelDPCode.Location = SizeAndLocationClass.GetLocationBelowControl(this.textBoxDPDescription);
			this.labelDPCode.Size = this.mainMenuForm.graphicParameters.SizeComboBox;
			this.labelDPCode.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);
			this.labelDPCode.Text = this.mainMenuForm.allTextStrings.Documentation_EnterCode;
			this.labelDPCode.BringToFront();
			this.textBoxDPCode = new TextBoxDP(this, new System.Drawing.Rectangle(SizeAndLocationClass.GetLocationBelowControl(this.labelDPCode).X, SizeAndLocationClass.GetLocationBelowControl(this.labelDPCode).Y, this.mainMenuForm.graphicParameters.SizeComboBox.Width, this.mainMenuForm.graphicParameters.SizeComboBox.Height), this.labelDPCategory.Font);
			this.textBoxDPCode.BringToFront();
			this.SaveButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
			this.SaveButton.Pressed += this.SaveButton_Pressed;
			this.textBoxDPDescription.GotFocus += this.textBoxDPDescription_GotFocus;
			this.textBoxDPCode.GotFocus += this.textBoxDPCode_GotFocus;
			this.textBoxDPCategory.GotFocus += this.textBoxDPCategory_GotFocus;
			// Edit mode overrides the last-category default set above, so it must run after the
			// boxes are created and prefilled.
			if (this.changeSingleItem != null)
			{
				this.textBoxDPCategory.Text = this.changeSingleItem.Category;
				this.textBoxDPCode.Text = this.changeSingleItem.Code;
				this.textBoxDPDescription.Text = this.changeSingleItem.Description;
			}
		}

		/// <summary>
		/// The counter is shared by all three boxes, so only the first two GotFocus events on the
		/// form in total are ignored; from the third on, any box that gets focus opens the input
		/// dialog.
		/// </summary>
		private void textBoxDPCategory_GotFocus(object sender, EventArgs e)
		{
			if (this.focusCounter > 1)
			{
				// Moving focus off the box first means a later tap on the same box raises GotFocus
				// again.
				this.BackButton.Focus();
				this.GoToWriteInfo(this.textBoxDPCategory, this.labelDPCategory);
			}
			this.focusCounter++;
		}

		private void textBoxDPCode_GotFocus(object sender, EventArgs e)
		{
			if (this.focusCounter > 1)
			{
				this.BackButton.Focus();
				this.GoToWriteInfo(this.textBoxDPCode, this.labelDPCode);
			}
			this.focusCounter++;
		}

		private void textBoxDPDescription_GotFocus(object sender, EventArgs e)
		{
			if (this.focusCounter > 1)
			{
				this.BackButton.Focus();
				this.GoToWriteInfo(this.textBoxDPDescription, this.labelDPDescription);
			}
			this.focusCounter++;
		}

		/// <summary>
		/// Shows a modal input dialog titled with the label text; only an OK result replaces the
		/// box text, and any other result leaves it unchanged. No dialog opens once Back or Save
		/// has set closePressed.
		/// </summary>
		private void GoToWriteInfo(TextBoxDP textBox, LabelDP label)
		{
			if (!this.closePressed)
			{
				WriteInfoForm writeInfoForm = new WriteInfoForm(this.mainMenuForm, label.Text, true);
				writeInfoForm.Enabled = true;
				if (writeInfoForm.ShowDialog() == DialogResult.OK)
				{
					textBox.Text = writeInfoForm.Text;
				}
				writeInfoForm.DisposeAndClose();
			}
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Set before navigating, so a GotFocus raised while the form is closing opens no input
			// dialog.
			this.closePressed = true;
			this.GoToEnterForm();
			this.DisposeAndClose();
		}

		/// <summary>
		/// Opens a fresh code list screen with the same navigation values this form received, so
		/// they are carried on unchanged.
		/// </summary>
		private void GoToEnterForm()
		{
			new AlterCodeListForm(this.mainMenuForm, this.toGoToWhenBackPushed, this.sProjectName, this.sDocumentationName, this.toReturnTo, this.dummyGPSDig){Visible = true}.Activate();
		}

		private void SaveButton_Pressed(object sender, EventArgs e)
		{
			bool flag = true;
			// Category and code must be non-empty, while description may be empty. For example,
			// category "Pipes" with an empty code shows a message box and keeps the form open with
			// its input.
			if (this.textBoxDPCategory.Text == string.Empty || this.textBoxDPCode.Text == string.Empty)
			{
				flag = false;
				new MessageBoxDP(this.mainMenuForm, this.mainMenuForm.allTextStrings.License_NotValid, MessageBoxDP.Buttons.OK).ShowDialog();
			}
			if (flag)
			{
				this.closePressed = true;
				if (this.changeSingleItem != null)
				{
					// Removal before Add means an edited entry is replaced rather than duplicated,
					// even when only its description changed.
					this.codeListClass.RemoveSingleCode(this.changeSingleItem);
				}
				ZalriVia.Business.Entities.CodeList.SingleCodeList singleCodeList = new ZalriVia.Business.Entities.CodeList.SingleCodeList();
				singleCodeList.Category = this.textBoxDPCategory.Text;
				singleCodeList.Description = this.textBoxDPDescription.Text;
				singleCodeList.Code = this.textBoxDPCode.Text;
				this.codeListClass.Add(singleCodeList);
				// Store runs after Add so the saved list includes the new entry; the last category
				// and code are then remembered for the next new entry.
				this.mainMenuForm.zalriViaProjectSettingsIO.StoreCodeList(this.codeListClass);
				this.mainMenuForm.zalriViaProjectSettingsIO.WriteLastCategory(this.sProjectName, this.textBoxDPCategory.Text);
				this.mainMenuForm.zalriViaProjectSettingsIO.WriteLastCode(this.sProjectName, this.textBoxDPCode.Text);
				// Navigation happens before this form is disposed, so the next screen exists
				// before this one closes.
				this.GoToEnterForm();
				this.DisposeAndClose();
			}
		}

		/// <summary>
		/// Handlers are detached before the controls are disposed, so no Pressed event reaches a
		/// form that is being closed.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (this.SaveButton != null)
			{
				this.SaveButton.Pressed -= this.SaveButton_Pressed;
			}
			if (this.BackButton != null)
			{
				this.BackButton.Pressed -= this.BackButton_Pressed;
			}
			if (base.PictureBox_ZalriViaForm != null)
			{
				base.PictureBox_ZalriViaForm.Dispose();
			}
			if (this.BackButton != null)
			{
				this.BackButton.Dispose();
			}
			if (this.textBoxDPCategory != null)
			{
				this.textBoxDPCategory.Dispose();
			}
			if (this.SaveButton != null)
			{
				this.SaveButton.Dispose();
			}
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets DPI-based autoscaling on a 96 DPI base and an initial client size; the standard
		/// window settings are applied after this, in AddControlsAndCreateObjects.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			base.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			base.Name = "CreateNewDocumentationInfoForm";
			this.Text = "CreateNewDocumentationInfoForm";
			this.ResumeLayout(false);
		}

		private ToGoToWhenBackPushed toGoToWhenBackPushed;

		private ZalriViaProjectsValues.ToReturnTo toReturnTo;

		private string lastCategory = string.Empty;

		private string lastCode = string.Empty;

		private LabelDP labelDPCategory;

		private TextBoxDP textBoxDPCategory;

		private LabelDP labelDPDescription;

		private TextBoxDP textBoxDPDescription;

		private LabelDP labelDPCode;

		private TextBoxDP textBoxDPCode;

		private PictureBoxButton BackButton;

		private PictureBoxButton SaveButton;

		/// <summary>
		/// Only passed on to the code list screen; this form does not use it otherwise.
		/// </summary>
		private DiggingFormBase dummyGPSDig;

		private string sProjectName;

		private string sDocumentationName;

		private ZalriVia.Business.Entities.CodeList codeListClass;

		/// <summary>
		/// Null for a new entry; otherwise the entry that Save replaces.
		/// </summary>
		private ZalriVia.Business.Entities.CodeList.SingleCodeList changeSingleItem;

		/// <summary>
		/// Counts GotFocus events across all three text boxes together.
		/// </summary>
		private int focusCounter;

		/// <summary>
		/// Set once the form starts to leave through Back or Save.
		/// </summary>
		private bool closePressed;

		private IContainer components;

	}
}
