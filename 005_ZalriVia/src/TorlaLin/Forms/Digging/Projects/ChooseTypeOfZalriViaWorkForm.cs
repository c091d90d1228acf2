/*
 * Wizard step of project setup that lists eight digging modes and records the chosen one in the
 * shared zalriViaProjectsValues. Next maps the selected row to a DiggingModes_ZalriViaGPS value
 * through ZalriViaProjectChoosen. It then either hands this form and the row text to GoToRightForm
 * or, for Baugrube and TypedInLineAndPoints, opens ProjectNameForm directly and disposes this
 * form. Back returns to MakeInZalriViaOrImportForm. The row order in AddControlsAndCreateObjects
 * must match the case numbers in NextButton_Pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.HelpClasses;
using ZalriVia.GraphicClasses.VariousForms;

namespace TorlaLin.Forms.Digging.Projects
{
	public class ChooseTypeOfZalriViaWorkForm : ProjectSetupForm
	{
		private PictureBoxButton BackButton;

		private OneColumnListBox listBox;

		private PictureBoxButton NextButton;

		private IContainer components;

		public ChooseTypeOfZalriViaWorkForm(ZalriViaProjectsValues zalriViaProjectValuesIncoming)
		{
			this.InitializeComponent();
			// mainMenuForm is taken from the incoming values object, so both refer to the same
			// main menu.
			this.mainMenuForm = zalriViaProjectValuesIncoming.mainMenuForm;
			this.zalriViaProjectsValues = zalriViaProjectValuesIncoming;
			this.AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
			this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
			this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
			this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
			this.NextButton.Pressed += new EventHandler(this.NextButton_Pressed);
			// No empty-list text is given because the list always gets eight rows.
			this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.Digging_Mode, "", this.mainMenuForm);
			// Rows 0 to 7 are level, single grade, dual grade, trench/canal, Baugrube, multiple
			// points, profile and wall.
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ModeLevel);
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ModeSingleGrade);
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ModeDualGrade);
			// Trench and canal share one row, joined with a slash; that row maps to Trench in case
			// 3.
			string text = this.mainMenuForm.allTextStrings.Digging_ModeTrench + "/" + this.mainMenuForm.allTextStrings.Digging_ModeCanal;
			this.listBox.AddItem(text);
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ModeBaugrube);
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ModeMultiplePoints);
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ModeProfile);
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ModeWall);
			// Row 0 is selected at start, so Next has a row to act on even without a tap.
			this.listBox.SelectedIndex = 0;
		}

		private void NextButton_Pressed(object sender, EventArgs e)
		{
			// Indexes outside 0 to 7 match no case, and nothing happens.
			switch (this.listBox.SelectedIndex)
			{
			// Cases that go through GoToRightForm leave this form open here; it is handed to that
			// method along with the row text.
			case 0:
				this.zalriViaProjectsValues.ZalriViaProjectChoosen(ZalriVia.DiggingModes_ZalriViaGPS.Plane);
				this.zalriViaProjectsValues.GoToRightForm(this, true, true, this.listBox.ItemName(this.listBox.SelectedIndex));
				break;
			case 1:
				this.zalriViaProjectsValues.ZalriViaProjectChoosen(ZalriVia.DiggingModes_ZalriViaGPS.SingleGrade);
				this.zalriViaProjectsValues.GoToRightForm(this, true, true, this.listBox.ItemName(this.listBox.SelectedIndex));
				break;
			case 2:
				this.zalriViaProjectsValues.ZalriViaProjectChoosen(ZalriVia.DiggingModes_ZalriViaGPS.DualGrade);
				this.zalriViaProjectsValues.GoToRightForm(this, true, true, this.listBox.ItemName(this.listBox.SelectedIndex));
				break;
			case 3:
				this.zalriViaProjectsValues.ZalriViaProjectChoosen(ZalriVia.DiggingModes_ZalriViaGPS.Trench);
				this.zalriViaProjectsValues.GoToRightForm(this, true, true, this.listBox.ItemName(this.listBox.SelectedIndex));
				break;
			case 4:
				this.zalriViaProjectsValues.ZalriViaProjectChoosen(ZalriVia.DiggingModes_ZalriViaGPS.Baugrube);
				// Baugrube skips GoToRightForm and goes straight to naming the project; this form
				// is closed afterwards.
				new ProjectNameForm(this.zalriViaProjectsValues)
				{
					Visible = true
				}.Activate();
				this.DisposeAndClose();
				break;
			case 5:
				this.zalriViaProjectsValues.ZalriViaProjectChoosen(ZalriVia.DiggingModes_ZalriViaGPS.TypedInLineAndPoints);
				// The multiple points row maps to TypedInLineAndPoints and also goes straight to
				// ProjectNameForm.
				new ProjectNameForm(this.zalriViaProjectsValues)
				{
					Visible = true
				}.Activate();
				this.DisposeAndClose();
				break;
			case 6:
				this.zalriViaProjectsValues.ZalriViaProjectChoosen(ZalriVia.DiggingModes_ZalriViaGPS.Profile);
				this.zalriViaProjectsValues.GoToRightForm(this, true, true, this.listBox.ItemName(this.listBox.SelectedIndex));
				break;
			case 7:
				this.zalriViaProjectsValues.ZalriViaProjectChoosen(ZalriVia.DiggingModes_ZalriViaGPS.Wall);
				this.zalriViaProjectsValues.GoToRightForm(this, true, true, this.listBox.ItemName(this.listBox.SelectedIndex));
				break;
			}
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// The previous step gets the same zalriViaProjectsValues object; this form is disposed
			// after that step is shown.
			new MakeInZalriViaOrImportForm(this.zalriViaProjectsValues)
			{
				Visible = true
			}.Activate();
			this.DisposeAndClose();
		}

		/// <summary>
		/// Detaches the Back and Next handlers before disposing their buttons, then disposes the
		/// list, then closes through CloseAndDispose.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (this.BackButton != null)
			{
				this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
			}
			if (this.NextButton != null)
			{
				this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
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

		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			base.AutoScroll = true;
			base.ClientSize = new Size(638, 455);
			base.Name = "ChooseTypeOfZalriViaWorkForm";
			this.Text = "ChooseTypeOfZalriViaWorkForm";
			base.ResumeLayout(false);
		}
	}
}
