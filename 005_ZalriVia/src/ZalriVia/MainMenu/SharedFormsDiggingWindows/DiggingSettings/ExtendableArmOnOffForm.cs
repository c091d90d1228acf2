/*
 * Edits a single yes/no setting that says whether the extendable arm is active for the current
 * excavator. During setup the stored value is read into a one-row yes/no table. Nothing is written
 * while the user toggles it; only Back saves row 0's value. Back then opens ExtendableArmForm and
 * closes this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings
{
	internal class ExtendableArmOnOffForm : ZalriViaForm
	{
		#region Instance variables

		private PictureBoxButton BackButton;
		private YesNoTabelClass yesNoTabel;

		private int iFirstSelectedIndexDiggSett;

		private System.ComponentModel.IContainer components;

		#endregion

		#region Constructor

		/// <summary>
		/// mainMenuForm is assigned before the window settings and controls are built, because both
		/// read it.
		/// </summary>
		internal ExtendableArmOnOffForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming)
		{
			InitializeComponent();

			this.mainMenuForm = mainMenuFormIncoming;
			iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;

			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			AddControlsAndCreateObjects();
		}
		#endregion


		#region Auto Generated Code
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// DiggingToleranceForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "DiggingToleranceForm";
			this.Text = "DiggingToleranceForm";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Releases the button, table and picture box and detaches the Back handler before closing
		/// the form through CloseAndDispose.
		/// </summary>
		internal override void DisposeAndClose()
		{
			if (BackButton != null) { BackButton.Dispose(); }
			
			if (yesNoTabel != null) { yesNoTabel.Dispose(); }

			if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

			if (BackButton != null) { this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed); }

			// Buttons
			if (BackButton != null) { BackButton.Dispose(); }
				
			if (yesNoTabel != null) { yesNoTabel.Dispose(); }

			if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

			UseFulDisposeMethods.CloseAndDispose(this);
		}

		#region Instance methods
		/// <summary>
		/// The Back button is created before the table. If memory runs out, a forced collection is
		/// made and the setup runs again from the start.
		/// </summary>
		internal override void AddControlsAndCreateObjects()
		{
			try
			{
				ButtonSettings();
				LabelSettings();
				ExcavatorColorListBoxSettings();
			}
			catch (OutOfMemoryException ex)
			{
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

				GC.Collect();
				GC.WaitForPendingFinalizers();

				ex.ToString();
				AddControlsAndCreateObjects();
			}

		}

		private void LabelSettings()
		{
			this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
				(Brush) new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
				(float) (this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
				(float) (this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
		}

		private void ButtonSettings()
		{
			BackButton =  mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this );
			this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Leaving this form is also the only point where the setting is saved.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			this.Enabled = false;
			// Index 0 is the only row added in ExcavatorColorListBoxSettings, so it holds the
			// extendable-arm value.
			this.mainMenuForm.ex.WriteExtendableArmActive(mainMenuForm.ex.GetCurrentExcavatorName, yesNoTabel.ReturnItemBool(0));

			ExtendableArmForm diggingToleranceForm = new ExtendableArmForm(this.mainMenuForm);
			diggingToleranceForm.Visible = true;
			diggingToleranceForm.Activate();

			DisposeAndClose();
		}

		#endregion

		private void ExcavatorColorListBoxSettings()
		{
			// The table is built with an empty header and uses the localized Yes and No texts for
			// its two columns.
			yesNoTabel = new YesNoTabelClass(this, "",
				mainMenuForm.allTextStrings.Navigation_Yes,
				mainMenuForm.allTextStrings.Navigation_No,
				mainMenuForm);

			yesNoTabel.AddItem(mainMenuForm.allTextStrings.Machine_ExtendableArm, mainMenuForm.ex.ReadExtendableArmActive(mainMenuForm.ex.GetCurrentExcavatorName));

			// Drawn only after the row is added, so the initial stored value appears.
			yesNoTabel.DrawListBox();
		}

	}
}
