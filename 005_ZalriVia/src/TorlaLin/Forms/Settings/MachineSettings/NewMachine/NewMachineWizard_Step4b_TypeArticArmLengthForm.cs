/*
 * Shows the new machine wizard step where the user types the articulated arm length on a
 * Calculator control, and serves five entry points with the same form. Each constructor records
 * its entry point in ClassCreatedBy before anything else, fills the calculator from the data its
 * caller holds, and then runs LabelSettings and NavigationButtonSettings, both of which branch on
 * that value. The two button handlers branch on it again. Back reopens the form the user came
 * from. Next rejects a zero entry; otherwise it puts the text into the
 * NewMachineWizard_TemporaryStore or writes it through mainMenuForm.ex, opens the following form
 * and closes this one.
 */
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;

namespace TorlaLin.Forms.Settings.MachineSettings.NewMachine
{
	/// <summary>
	/// mainMenuForm, PictureBox_ZalriViaForm and Graphics_ZalriViaForm are not declared in this
	/// class, so they come from ZalriViaForm.
	/// </summary>
	public class NewMachineWizard_Step4b_TypeArticArmLengthForm : ZalriViaForm
	{
		/// <summary>
		/// The step 4a form that opened this one on the wizard paths (constructors 1 and 4). Back
		/// makes that same instance visible again. Constructors 2, 3 and 5 leave it null, and only
		/// paths 1 and 4 read it.
		/// </summary>
		private NewMachineWizard_Step4a_TypeArmLengthForm newMachineWizard_Step4a_TypeArmLengthForm;

		/// <summary>
		/// The wizard's shared store of typed values. Constructors 1, 2 and 4 set it; constructors
		/// 3 and 5 leave it null, and no code on their paths reads it. LabelSettings reads its boom
		/// and arm flags only on path 1.
		/// </summary>
		private NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;

		/// <summary>
		/// Set only by constructor 3. It names the saved machine whose length is read, written, and
		/// reopened in EnterMachineForm.
		/// </summary>
		private string sCurrentExcavatorName;

		/// <summary>
		/// Set only by constructors 4 and 5. It is passed on unchanged to DiggingWarningsForm or to
		/// the step 5 form.
		/// </summary>
		private string sDiggingWindowToEnter;

		/// <summary>
		/// Assigned once, as the first statement of each constructor, so every later switch in this
		/// class sees the final value.
		/// </summary>
		private NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy ClassCreatedBy;

		/// <summary>
		/// Numeric entry control whose Text holds the length as a string. Next reads that Text and
		/// stores or writes it without parsing it here.
		/// </summary>
		private Calculator calculator;

		/// <summary>
		/// Holds a wizard Back button on paths 1 and 4 and a Cancel button on paths 2, 3 and 5. All
		/// of them use the same handler.
		/// </summary>
		private PictureBoxButton BackButton;

		/// <summary>
		/// Holds a wizard Next button on paths 1 and 4 and a Save button on the other paths, all
		/// wired to NextButton_Pressed.
		/// </summary>
		private PictureBoxButton NextButton;

		/// <summary>
		/// Created only on path 1 by LabelSettings. On other paths it stays null, which the null
		/// checks in DisposeAndClose allow for.
		/// </summary>
		private Label WizardWindowNumberLabel;

		private IContainer components = null;

		/// <summary>
		/// Path 1 is the forward wizard run reached from step 4a. Its calculator Text is not set
		/// here, so it keeps whatever the Calculator starts with.
		/// </summary>
		public NewMachineWizard_Step4b_TypeArticArmLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, NewMachineWizard_Step4a_TypeArmLengthForm newMachineWizard_Step4a_TypeArmLengthFormIncoming)
		{
			this.ClassCreatedBy = NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor1_Default;
			this.InitializeComponent();
			this.mainMenuForm = mainMenuFormIncoming;
			this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
			this.newMachineWizard_Step4a_TypeArmLengthForm = newMachineWizard_Step4a_TypeArmLengthFormIncoming;
			// Every constructor builds the calculator with the same arguments; the paths differ
			// only in the starting Text.
			this.calculator = new Calculator(this, false, false, 1, this.mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, this.mainMenuForm);
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			this.LabelSettings();
			this.NavigationButtonSettings();
		}

		/// <summary>
		/// Path 2 is reopened from the summary to edit one value. It prefills the field with the
		/// ArticArmLength already held in the store and keeps no step 4a reference, so Back builds
		/// a fresh summary instead.
		/// </summary>
		public NewMachineWizard_Step4b_TypeArticArmLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)
		{
			this.ClassCreatedBy = NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;
			this.InitializeComponent();
			this.mainMenuForm = mainMenuFormIncoming;
			this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
			this.calculator = new Calculator(this, false, false, 1, this.mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, this.mainMenuForm);
			// The store keeps the length as text, so it is copied back as it is, with no
			// formatting.
			this.calculator.Text = this.newMachineWizard_TemporaryStore.ArticArmLength;
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			this.LabelSettings();
			this.NavigationButtonSettings();
		}

		/// <summary>
		/// Path 3 edits a saved machine by name from EnterMachineForm. It has no temporary store,
		/// so reads and writes go through mainMenuForm.ex.
		/// </summary>
		public NewMachineWizard_Step4b_TypeArticArmLengthForm(MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming)
		{
			this.ClassCreatedBy = NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor3_AccessedFromStep3_via_EnterMachineForm;
			this.InitializeComponent();
			this.mainMenuForm = mainMenuFormIncoming;
			this.sCurrentExcavatorName = sCurrentExcavatorNameIncoming;
			this.calculator = new Calculator(this, false, false, 1, this.mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, this.mainMenuForm);
			// The field is prefilled only when the machine is flagged as having an articulated arm
			// and the stored length is above zero. For example, a stored length of 0 or a false
			// flag leaves the field empty. The length is read twice, once for the test and once
			// for the text.
			if (this.mainMenuForm.ex.ReadArticArmBool(this.sCurrentExcavatorName) && this.mainMenuForm.ex.ReadArticArmLength(this.sCurrentExcavatorName) > 0f)
			{
				// float.ToString() formats with the current culture. A length of 2.5 therefore
				// shows as "2,5" where a comma is the decimal separator.
				this.calculator.Text = this.mainMenuForm.ex.ReadArticArmLength(this.sCurrentExcavatorName).ToString();
			}
			else
			{
				this.calculator.Text = "";
			}
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			this.LabelSettings();
			this.NavigationButtonSettings();
		}

		/// <summary>
		/// Path 4 runs the wizard as path 1 does, coming from DiggingWarningsForm, but it also
		/// keeps the digging window name to pass on. It starts with an empty field. Its parameter
		/// order differs from constructor 1, which keeps the two overloads distinct.
		/// </summary>
		public NewMachineWizard_Step4b_TypeArticArmLengthForm(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, NewMachineWizard_Step4a_TypeArmLengthForm newMachineWizard_Step4a_TypeArmLengthFormIncoming, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
		{
			this.ClassCreatedBy = NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing;
			this.InitializeComponent();
			this.mainMenuForm = mainMenuFormIncoming;
			this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
			this.newMachineWizard_Step4a_TypeArmLengthForm = newMachineWizard_Step4a_TypeArmLengthFormIncoming;
			this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
			this.calculator = new Calculator(this, false, false, 1, this.mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, this.mainMenuForm);
			this.calculator.Text = "";
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			this.LabelSettings();
			this.NavigationButtonSettings();
		}

		/// <summary>
		/// Path 5 fixes one missing value. The bool parameter is never read; it only gives this
		/// overload its own signature. No machine name is kept, so Next writes to the current
		/// excavator.
		/// </summary>
		public NewMachineWizard_Step4b_TypeArticArmLengthForm(bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
		{
			this.ClassCreatedBy = NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;
			this.InitializeComponent();
			this.mainMenuForm = mainMenuFormIncoming;
			this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
			this.calculator = new Calculator(this, false, false, 1, this.mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, this.mainMenuForm);
			this.calculator.Text = "";
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			this.LabelSettings();
			this.NavigationButtonSettings();
		}

		/// <summary>
		/// Reapplies the window settings and runs NavigationButtonSettings and LabelSettings again.
		/// Each run asks buttonMet for new Back and Next buttons, overwrites the fields, and
		/// subscribes the handlers to them. On path 1 it also creates a new step label.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			try
			{
				this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				this.NavigationButtonSettings();
				this.LabelSettings();
			}
			catch (OutOfMemoryException eOutOfMemoryException)
			{
				// When memory runs out, the method shows the memory total, forces a collection,
				// waits for finalizers, and then calls itself to try again.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
				GC.Collect();
				GC.WaitForPendingFinalizers();
				eOutOfMemoryException.ToString();
				this.AddControlsAndCreateObjects();
			}
		}

		/// <summary>
		/// Disposes the picture box, the calculator, both buttons and the step label, and unhooks
		/// both Pressed handlers, testing each field for null first. CloseAndDispose then closes
		/// the form itself.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (this.PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}
			if (this.calculator != null)
			{
				this.calculator.Dispose();
			}
			if (this.BackButton != null)
			{
				this.BackButton.Dispose();
			}
			if (this.NextButton != null)
			{
				this.NextButton.Dispose();
			}
			if (this.WizardWindowNumberLabel != null)
			{
				this.WizardWindowNumberLabel.Dispose();
			}
			if (this.BackButton != null)
			{
				this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
			}
			if (this.BackButton != null)
			{
				this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
			}
			if (this.NextButton != null)
			{
				this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
			}
			if (this.NextButton != null)
			{
				this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
			}
			if (this.PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}
			if (this.calculator != null)
			{
				this.calculator.Dispose();
			}
			if (this.BackButton != null)
			{
				this.BackButton.Dispose();
			}
			if (this.NextButton != null)
			{
				this.NextButton.Dispose();
			}
			if (this.WizardWindowNumberLabel != null)
			{
				this.WizardWindowNumberLabel.Dispose();
			}
			// Runs last, after the child objects have been released.
			ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Every path draws the mode text for the current machine. Path 1 also builds the step
		/// counter label in the top right corner.
		/// </summary>
		private void LabelSettings()
		{
			switch (this.ClassCreatedBy)
			{
				case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor1_Default:
				{
					// The tracking text is drawn straight onto Graphics_ZalriViaForm rather than
					// placed in a control. All five paths draw it the same way.
					this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
					this.WizardWindowNumberLabel = new Label();
					this.Controls.Add(this.WizardWindowNumberLabel);
					this.WizardWindowNumberLabel.Anchor = this.mainMenuForm.graphicParameters.WizardWindowNumberLabelAnchorStylesGet;
					this.WizardWindowNumberLabel.Enabled = this.mainMenuForm.graphicParameters.WizardWindowNumberLabelEnabled;
					this.WizardWindowNumberLabel.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f);
					this.WizardWindowNumberLabel.ForeColor = this.mainMenuForm.graphicParameters.WizardWindowNumberLabelForeColor;
					this.WizardWindowNumberLabel.Visible = this.mainMenuForm.graphicParameters.WizardWindowNumberLabelVisible;
					this.WizardWindowNumberLabel.Size = new System.Drawing.Size(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, this.mainMenuForm.graphicParameters.WizardWindowNumberLabelHeight);
					// X is measured from the right edge of the screen: the screen width minus the
					// scaled sum of the side distance and the label width. For example, on a
					// 1920-pixel screen where that sum scales to 200, X is 1720. Y uses the top
					// distance without scaling.
					this.WizardWindowNumberLabel.Location = new Point(this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					this.WizardWindowNumberLabel.BackColor = this.BackColor;
					// The counter depends on the machine's flags: an articulated arm without an
					// articulated boom shows "5/11", and both together show "7/13". Any other
					// combination leaves the new label with no text.
					if (!this.newMachineWizard_TemporaryStore.MachineHasArticBoom && this.newMachineWizard_TemporaryStore.MachineHasArticArm)
					{
						this.WizardWindowNumberLabel.Text = "5/11";
					}
					else if (this.newMachineWizard_TemporaryStore.MachineHasArticBoom && this.newMachineWizard_TemporaryStore.MachineHasArticArm)
					{
						this.WizardWindowNumberLabel.Text = "7/13";
					}
					this.WizardWindowNumberLabel.BringToFront();
					break;
				}
				// Paths 2 to 5 draw only the tracking text and create no step label.
				case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
				{
					this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
					break;
				}
				case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor3_AccessedFromStep3_via_EnterMachineForm:
				{
					this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
					break;
				}
				case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
				{
					this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
					break;
				}
				case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
				{
					this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
					break;
				}
			}
		}

		/// <summary>
		/// Two separate switches pick the Back and Next buttons. Paths 1 and 4 continue the wizard
		/// with Back and Next; paths 2, 3 and 5 edit a single value with Cancel and Save. The
		/// handlers are the same on every path.
		/// </summary>
		private void NavigationButtonSettings()
		{
			switch (this.ClassCreatedBy)
			{
				case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor1_Default:
				case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
				{
					this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
					this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
					break;
				}
				case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
				case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor3_AccessedFromStep3_via_EnterMachineForm:
				case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
				{
					this.BackButton = this.mainMenuForm.gmc.buttonMet.GetCancelButton(this.mainMenuForm, this);
					this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
					break;
				}
			}
			switch (this.ClassCreatedBy)
			{
				case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor1_Default:
				case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
				{
					this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
					this.NextButton.Pressed += new EventHandler(this.NextButton_Pressed);
					break;
				}
				case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
				case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor3_AccessedFromStep3_via_EnterMachineForm:
				case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
				{
					this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
					this.NextButton.Pressed += new EventHandler(this.NextButton_Pressed);
					break;
				}
			}
		}

		/// <summary>
		/// Goes back to where the form was reached from without saving the typed value. It then
		/// closes this form on every path.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			switch (this.ClassCreatedBy)
			{
				case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor1_Default:
				case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
				{
					// Shows the existing step 4a instance again rather than building a new one.
					this.newMachineWizard_Step4a_TypeArmLengthForm.Visible = true;
					this.newMachineWizard_Step4a_TypeArmLengthForm.Activate();
					break;
				}
				// A new summary is built from the unchanged store, so the value typed here is
				// discarded.
				case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
				{
					(new NewMachineWizard_Summary(this.mainMenuForm, this.newMachineWizard_TemporaryStore, 6)
					{
						Visible = true
					}).Activate();
					break;
				}
				// Reopens EnterMachineForm for the same machine. Nothing has been written, so the
				// stored length is unchanged.
				case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor3_AccessedFromStep3_via_EnterMachineForm:
				{
					(new TorlaLin.Forms.Settings.MachineSettings.EnterMachine.EnterMachineForm(this.mainMenuForm, this.sCurrentExcavatorName, 6, true)
					{
						Visible = true
					}).Activate();
					break;
				}
				case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
				{
					// The excavator settings are checked again at this moment, so the new warnings
					// form reflects what is stored now.
					DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(this.mainMenuForm, this.mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm), this.sDiggingWindowToEnter);
					// Any exception from showing the warnings form is swallowed, and this form
					// still closes below.
					try
					{
						diggingWarningsForm.Visible = true;
						diggingWarningsForm.Activate();
					}
					catch
					{
					}
					break;
				}
			}
			// Runs after the switch, so the target form is already shown when this one closes.
			ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Saves or forwards the typed length unless it is zero. A zero entry leaves the form open
		/// and shows a warning instead.
		/// </summary>
		private void NextButton_Pressed(object sender, EventArgs e)
		{
			if (!this.calculator.EnteredNumberIsZero)
			{
				switch (this.ClassCreatedBy)
				{
					case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
					{
						// Only the store is updated here; the machine data is not written until
						// the wizard itself saves it.
						this.newMachineWizard_TemporaryStore.ArticArmLength = this.calculator.Text;
						(new NewMachineWizard_Summary(this.mainMenuForm, this.newMachineWizard_TemporaryStore, 6)
						{
							Visible = true
						}).Activate();
						ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
						break;
					}
					case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor3_AccessedFromStep3_via_EnterMachineForm:
					{
						// The value goes straight into the saved machine named when the form was
						// opened.
						this.mainMenuForm.ex.WriteArticArmLength(this.sCurrentExcavatorName, this.calculator.Text);
						(new TorlaLin.Forms.Settings.MachineSettings.EnterMachine.EnterMachineForm(this.mainMenuForm, this.sCurrentExcavatorName, 6, true)
						{
							Visible = true
						}).Activate();
						ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
						break;
					}
					case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
					{
						// Path 5 holds no machine name, so it writes to the name ex reports as
						// current.
						this.mainMenuForm.ex.WriteArticArmLength(this.mainMenuForm.ex.GetCurrentExcavatorName, this.calculator.Text);
						// Built after the write, so CheckExcavatorSettingsOKBeforeDigging already
						// sees the new length.
						DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(this.mainMenuForm, this.mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm), this.sDiggingWindowToEnter);
						try
						{
							diggingWarningsForm.Visible = true;
							diggingWarningsForm.Activate();
						}
						catch
						{
						}
						ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
						break;
					}
					// On the wizard paths the value goes into the temporary store, as on the other
					// steps, and the control arm step for a machine with an articulated arm follows.
					// That step closes itself at once when the bucket sensor sits on the bucket.
					case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor1_Default:
					case NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
					{
						this.newMachineWizard_TemporaryStore.ArticArmLength = this.calculator.Text;
						// Both paths build the step 5 form with the same store and true. Path 4
						// also passes sDiggingWindowToEnter along.
						NewMachineWizard_Step5_TypeCtrlLengthForm nextForm = this.ClassCreatedBy == NewMachineWizard_Step4b_TypeArticArmLengthForm.enumClassCreatedBy.Constructor1_Default
							? new NewMachineWizard_Step5_TypeCtrlLengthForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, true)
							: new NewMachineWizard_Step5_TypeCtrlLengthForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, true, this.sDiggingWindowToEnter);
						// Only ObjectDisposedException is swallowed here; this form closes either
						// way.
						try
						{
							nextForm.Visible = true;
							nextForm.Activate();
						}
						catch (ObjectDisposedException)
						{
						}
						ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
						break;
					}
					// Not reached by any of the five enum values; it only closes the form.
					default:
					{
						ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
						break;
					}
				}
			}
			else
			{
				// Disables this form while ValueCanNotBeZeroForm is shown. Nothing is stored, and
				// the calculator keeps its text.
				base.Enabled = false;
				(new ValueCanNotBeZeroForm(this, this.mainMenuForm)
				{
					Visible = true
				}).Activate();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components is never assigned after its null initializer, so in the code shown only
			// base.Dispose does any work.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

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
			this.Name = "NewMachineWizard_Step4b_TypeArticArmLengthForm";
			this.Text = "NewMachineWizard_Step4b_TypeArticArmLengthForm";
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Has one value per constructor, telling the switches in the settings methods and the
		/// button handlers which entry point created the form.
		/// </summary>
		private enum enumClassCreatedBy
		{
			Constructor1_Default,
			Constructor2_AccessedFromNewMachineWizard_Summary,
			Constructor3_AccessedFromStep3_via_EnterMachineForm,
			Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing,
			Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing
		}
	}
}
