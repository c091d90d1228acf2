/*
 * Wizard step that asks how a vector is defined: by two coordinates, or by a point, a direction
 * and a grade. Its tracking line and list title come from zalriViaProjectsValues. Both buttons
 * hand control to that object's GoToRightForm, which receives this form; nothing here disposes it.
 * Next first records the choice as a TypeOfVectorSetup through TemporarySetRightValue.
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
using TorlaLin.Enums;
using TorlaLin.HelpClasses;
using ZalriVia.GraphicClasses.VariousForms;

namespace TorlaLin.Forms.Digging.Projects
{
	public class ChooseVectorSetUpForm : ProjectSetupForm
	{
		private PictureBoxButton BackButton;

		private PictureBoxButton NextButton;

		private OneColumnListBox listBox;

		private IContainer components;

		public ChooseVectorSetUpForm(ZalriViaProjectsValues zalriViaProjectValuesIncoming)
		{
			this.InitializeComponent();
			this.mainMenuForm = zalriViaProjectValuesIncoming.mainMenuForm;
			this.zalriViaProjectsValues = zalriViaProjectValuesIncoming;
			this.AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			// Tracking and header text come from zalriViaProjectsValues, so this form shows
			// whichever step that object is on.
			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.zalriViaProjectsValues.GetRightTracking(), this.Graphics_ZalriViaForm, this.mainMenuForm);
			this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
			this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
			this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
			this.NextButton.Pressed += new EventHandler(this.NextButton_Pressed);
			// The title is GetRightText() with a colon appended; no empty-list text is needed
			// because two rows are always added.
			this.listBox = new OneColumnListBox(this, this.zalriViaProjectsValues.GetRightText() + ":", "", this.mainMenuForm);
			// Row 0 maps to TwoPoints and row 1 to Point_Direction_AndGrade in NextButton_Pressed.
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Project_TwoCoordinates);
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Project_PointDirectionAndGrade);
			this.listBox.SelectedIndex = 0;
		}

		private void NextButton_Pressed(object sender, EventArgs e)
		{
			// Example: row 1 stores Point_Direction_AndGrade; any index other than 0 or 1 stores
			// nothing but still calls GoToRightForm.
			int selectedIndex = this.listBox.SelectedIndex;
			// The casts need zalriViaProjectsValues to implement NewZalriViaProjectInterface. If
			// it does not, an InvalidCastException is thrown.
			if (selectedIndex != 0)
			{
				if (selectedIndex == 1)
				{
					this.zalriViaProjectsValues.TemporarySetRightValue(TypeOfVectorSetup.Point_Direction_AndGrade);
				}
			}
			else
			{
				this.zalriViaProjectsValues.TemporarySetRightValue(TypeOfVectorSetup.TwoPoints);
			}
			// Going forward passes true, true and the row text; Back passes false, false and an
			// empty string.
			this.zalriViaProjectsValues.GoToRightForm(this, true, true, this.listBox.ItemName(this.listBox.SelectedIndex));
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// No value is set when going back.
			this.zalriViaProjectsValues.GoToRightForm(this, false, false, "");
		}

		/// <summary>
		/// Detaches both handlers first, disposes the controls, then closes through
		/// CloseAndDispose.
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

		/// <summary>
		/// Sets a 638 by 455 client area with DPI scaling.
		/// </summary>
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
