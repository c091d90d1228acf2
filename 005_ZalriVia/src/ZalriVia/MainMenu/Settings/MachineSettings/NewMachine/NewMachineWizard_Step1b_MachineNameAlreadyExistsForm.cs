/*
 * Shows a notice that a machine name is already taken and, on OK, returns the user to the
 * name-entry step of the new-machine wizard. Each of the five constructors records which caller
 * opened it in ClassCreatedBy and keeps only the values that caller supplies, then builds the
 * window through AddControlsAndCreateObjects. LabelSettings and OKButton_Pressed both switch on
 * that same mode, so the mode decides which header text is drawn and which
 * NewMachineWizard_Step1_MachineNameForm constructor receives the kept values. The form disposes
 * itself right after it opens the next one.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

#endregion

namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachine
{
	internal class NewMachineWizard_Step1b_MachineNameAlreadyExistsForm : ZalriViaForm
	{
		#region DECLARATIONS

		/// <summary>
		/// Set only by the Summary-related constructors (modes 2 and 22). It stays null in the
		/// other modes and is read only in those two OK branches.
		/// </summary>
		private NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;
		/// <summary>
		/// Set only by the EnterMachineForm constructor (mode 3) and passed back to the name form
		/// in that mode's OK branch.
		/// </summary>
		private string sCurrentExcavatorName;
		/// <summary>
		/// Chosen as the first step of every constructor. LabelSettings and OKButton_Pressed both
		/// branch on it, so a mode with no case in those switches would draw only the message, and
		/// OK would do nothing.
		/// </summary>
		private enumClassCreatedBy ClassCreatedBy;

		private PictureBoxButton OKButton;


		/// <summary>
		/// Filled by the two DiggingWarnings-related constructors (modes 22 and 4) and forwarded to
		/// the name form when OK is pressed.
		/// </summary>
		private string sDiggingWindowToEnter;
		/// <summary>
		/// Set by every constructor. LabelSettings shows the name that
		/// UsefulStringMethods.GetOnlyMachineNames extracts from it.
		/// </summary>
		private string sMachineNameWhichAlreadyExits;

		private IContainer components;

		#endregion

		#region CONSTRUCTORS

		/// <summary>
		/// Mode 1: no store is given, so OK starts the name step with a new store.
		/// </summary>
		internal NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(MainMenuForm mainMenuFormIncoming, string sMachineNameWhichAlreadyExitsIncoming)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			sMachineNameWhichAlreadyExits = sMachineNameWhichAlreadyExitsIncoming;

			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Mode 2: keeps the wizard's existing store, so the values already entered go back to the
		/// name step.
		/// </summary>
		internal NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, string sMachineNameWhichAlreadyExitsIncoming)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
			sMachineNameWhichAlreadyExits = sMachineNameWhichAlreadyExitsIncoming;

			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Mode 22: keeps both the store and the digging window name. The parameter order differs
		/// from the other overloads, with the store first and the main menu form last.
		/// </summary>
		internal NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, string sMachineNameWhichAlreadyExitsIncoming, MainMenuForm mainMenuFormIncoming)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;

			newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
			sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
			sMachineNameWhichAlreadyExits = sMachineNameWhichAlreadyExitsIncoming;

			AddControlsAndCreateObjects();
		}


		/// <summary>
		/// Mode 3: keeps the current excavator name instead of a store.
		/// </summary>
		internal NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming, string sMachineNameWhichAlreadyExitsIncoming)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			sCurrentExcavatorName = sCurrentExcavatorNameIncoming;
			sMachineNameWhichAlreadyExits = sMachineNameWhichAlreadyExitsIncoming;

			AddControlsAndCreateObjects();
		}



		/// <summary>
		/// Mode 4: without the bool, the parameter types would match the mode 3 constructor, so the
		/// bool is what picks this overload. On OK it passes a new store, like mode 1.
		/// </summary>
		internal NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(MainMenuForm mainMenuFormIncoming, bool bDummyBool, string sDiggingWindowToEnterIncoming,
			string sMachineNameWhichAlreadyExitsIncoming)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
			sMachineNameWhichAlreadyExits = sMachineNameWhichAlreadyExitsIncoming;

			AddControlsAndCreateObjects();
		}

		#endregion

		#region METHODS

		#region AddControlsAndCreateObjects/"GRAPHICS-DISCARD/DISPOSE"

		/// <summary>
		/// Applies the standard window settings, then creates the OK button and draws the text onto
		/// the form.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			try
			{
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				ButtonSettings();
				LabelSettings();
			}
			catch (OutOfMemoryException outOfMemoryException)
			{
				// On OutOfMemoryException the user sees two message boxes. The picture box and any
				// OK button are then disposed, a full collection is forced and waited on, and the
				// whole build is run again by calling this method recursively.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

				PictureBox_ZalriViaForm.Dispose();
				if (OKButton != null)
					OKButton.Dispose();
				GC.Collect();
				GC.WaitForPendingFinalizers();
				outOfMemoryException.ToString();
				AddControlsAndCreateObjects();
			}
		}


		/// <summary>
		/// Releases the picture box and the OK button, unhooks the Pressed handler, releases both
		/// again, and only then closes the form itself through
		/// UseFulDisposeMethods.CloseAndDispose.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();
			if (OKButton != null)
				OKButton.Dispose();

			//Remove event handlers
			if (OKButton != null)
				OKButton.Pressed -= OKButton_Pressed;

			//Final Dispose
			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();
			if (OKButton != null)
				OKButton.Dispose();

			UseFulDisposeMethods.CloseAndDispose(this);
		}

		#endregion

		#region LabelSettings/ButtonSettings

		/// <summary>
		/// Draws straight onto Graphics_ZalriViaForm rather than adding label controls. Every mode
		/// draws the mode and current-machine tracking text near the top left, offset from the
		/// form's Location. Only modes 1 and 4 also draw the '1/11' step counter. After the switch,
		/// the message is built from the 'a machine named' text, the extracted name in single
		/// quotes, then the 'already exists' and 'please type a different name' texts joined
		/// directly. It is wrapped inside a rectangle whose top is fixed at 100 before the whole
		/// rectangle is scaled.
		/// </summary>
		private void LabelSettings()
		{
			switch (ClassCreatedBy)
			{
				case enumClassCreatedBy.Constructor1_Default:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

					// The counter's x is the screen width minus the scaled sum of the side
					// distance and the label width. With a 1280-pixel screen and a scaled sum of
					// 150, the text starts at x 1130. Its y is passed unscaled.
					Graphics_ZalriViaForm.DrawString("1/11", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
						mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
						mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					break;

				case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
						SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;

				case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
						SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;



				case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
						SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;

				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

					Graphics_ZalriViaForm.DrawString("1/11", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
						mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
						mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					break;
			}

			//Bottom thirds
			Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.MachineWizard_AMachineNamed + " '" + UsefulStringMethods.GetOnlyMachineNames(sMachineNameWhichAlreadyExits) + "' " +
				mainMenuForm.allTextStrings.MachineWizard_alreadyExists + mainMenuForm.allTextStrings.Wizard_PleaseTypeDifferentName,
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(
					new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 100, mainMenuForm.graphicParameters.EntireScreenLabelWidth,
						mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
		}


		/// <summary>
		/// Builds the OK button through the shared button methods and hooks its Pressed event.
		/// DisposeAndClose unhooks the same handler.
		/// </summary>
		private void ButtonSettings()
		{
			OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
			OKButton.Pressed += OKButton_Pressed;
		}

		#endregion

		#region EVENTS

		/// <summary>
		/// Reopens the name-entry step with the values kept for the current mode. Modes 1 and 4
		/// pass a new NewMachineWizard_TemporaryStore, modes 2 and 22 pass the kept store back, and
		/// mode 3 passes the excavator name. In each branch the new form is made visible and
		/// activated before this one is disposed.
		/// </summary>
		private void OKButton_Pressed(object sender, EventArgs e)
		{
			switch (ClassCreatedBy)
			{
				case enumClassCreatedBy.Constructor1_Default:
					var newMachineWizard_Step1_MachineNameForm = new NewMachineWizard_Step1_MachineNameForm(mainMenuForm, new NewMachineWizard_TemporaryStore(), false) { Visible = true };
					newMachineWizard_Step1_MachineNameForm.Activate();
					DisposeAndClose();
					break;

				case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
					var newMachineWizard_Step1_MachineNameForm2 = new NewMachineWizard_Step1_MachineNameForm(mainMenuForm, newMachineWizard_TemporaryStore) { Visible = true };
					newMachineWizard_Step1_MachineNameForm2.Activate();
					DisposeAndClose();
					break;

				case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
					// Uses the overload that takes the store first and the main menu form last,
					// mirroring this form's own mode 22 constructor.
					var newMachineWizard_Step1_MachineNameForm4 = new NewMachineWizard_Step1_MachineNameForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm) { Visible = true };
					newMachineWizard_Step1_MachineNameForm4.Activate();
					DisposeAndClose();
					break;


				case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
					var newMachineWizard_Step1_MachineNameForm3 = new NewMachineWizard_Step1_MachineNameForm(mainMenuForm, sCurrentExcavatorName) { Visible = true };
					newMachineWizard_Step1_MachineNameForm3.Activate();
					DisposeAndClose();
					break;

				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:
					var newMachineWizard_Step1_MachineNameForm5 = new NewMachineWizard_Step1_MachineNameForm(mainMenuForm, sDiggingWindowToEnter, new NewMachineWizard_TemporaryStore()) { Visible = true };
					newMachineWizard_Step1_MachineNameForm5.Activate();
					DisposeAndClose();
					break;
			}
		}


		#endregion

		#endregion

		#region ENUMS

		/// <summary>
		/// One member for each constructor; Constructor22 is listed between Constructor2 and
		/// Constructor3.
		/// </summary>
		private enum enumClassCreatedBy
		{
			Constructor1_Default, Constructor2_AccessedFromNewMachineWizard_Summary, Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm,
			Constructor3_AccessedFromEnterMachineForm, Constructor4_AccessedFromDiggingWarningsForm
		}

		#endregion

		#region DO NOT USE (auto generated code)

		/// <summary>
		/// Designer dispose pattern: releases the designer container only when disposing, then
		/// defers to the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout at 96 DPI with a 638x455 client size. SetStandardWindowSettings runs
		/// after this, inside AddControlsAndCreateObjects.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			//
			// NewMachineWizard_Step1b_MachineNameAlreadyExistsForm
			//
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			AutoScroll = true;
			ClientSize = new Size(638, 455);
			Name = "NewMachineWizard_Step1b_MachineNameAlreadyExistsForm";
			Text = "NewMachineWizard_Step1b_MachineNameAlreadyExistsForm";
			ResumeLayout(false);
		}

		#endregion
	}
}
