/*
 * Lets the user pick the measuring unit from a three-row list and stores the choice. The rows are
 * added in a fixed order, and that order is the mapping used both ways. CheckRightBox turns the
 * stored unit into a row index when the list is built, and SelectButton_Pressed turns the selected
 * row back into a unit. Select stores the unit and hands off to a confirmation form, with the
 * regional settings form as its follow-up. Back returns to regional settings and disposes this
 * form.
 */
using ZalriVia.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;



namespace ZalriVia.MainMenu.Settings.ProgramSettings.Regional.MeasuringUnit
{
	internal class MeasuringUnitForm : TorlaLin.Forms.ZalriViaForm
	{
		private System.ComponentModel.IContainer components;

		#region ZalriViaWindowSpecialVariablesNecessaryToUse
		private TorlaLin.Controls.PictureBoxButton BackButton;
		private TorlaLin.Controls.PictureBoxButton SelectButton;
		/// <summary>
		/// Holds the measuring-unit rows: 0 meters, 1 decimal feet, 2 US survey feet.
		/// </summary>
		private TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox ExcavatorColorListBox;
		#endregion

		internal MeasuringUnitForm (MainMenuForm mainMenuFormIncoming)
		{
			InitializeComponent();

			this.mainMenuForm = mainMenuFormIncoming;
			// Window defaults are applied here, outside AddControlsAndCreateObjects, so its
			// out-of-memory retry does not apply them again.
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings (this);
			AddControlsAndCreateObjects();
		}

		#region ZalriViaWindowSpecialMethodsNecessaryToUse
		public override void DisposeAndClose ()
		{
			if(this.BackButton != null) this.BackButton.Dispose ();
			if(this.SelectButton != null) this.SelectButton.Dispose ();
			if(this.ExcavatorColorListBox != null) this.ExcavatorColorListBox.Dispose ();
			if(this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose ();

			if(this.SelectButton != null) this.SelectButton.Pressed -= new System.EventHandler (this.SelectButton_Pressed);
			if(this.BackButton != null) this.BackButton.Pressed -= new System.EventHandler (this.BackButton_Pressed);

			if(this.BackButton != null) this.BackButton.Dispose ();
			if(this.SelectButton != null) this.SelectButton.Dispose ();
			if(this.ExcavatorColorListBox != null) this.ExcavatorColorListBox.Dispose ();
			if(this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose ();

			UseFulDisposeMethods.CloseAndDispose (this);
		}

		public override void AddControlsAndCreateObjects()
		{
			try
			{
				ButtonSettings();
				LabelSettings();
				ExcavatorColorListBoxSettings();
			}
			catch (System.OutOfMemoryException OurOfMemory)
			{
				// After a forced collection, the retry runs all three setup steps again from the
				// start; this repeats for as long as the exception recurs.
				System.Windows.Forms.MessageBox.Show(
					"OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				System.Windows.Forms.MessageBox.Show(
					"TotalMemory usage [bytes] prior to GC.Collect() =" +
					System.GC.GetTotalMemory(false).ToString());

				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();
				OurOfMemory.ToString();
				AddControlsAndCreateObjects();
			}
		}

		#endregion

		#region ZalriViaWindowSpecialMethods

		private void LabelSettings()
		{
			this.Graphics_ZalriViaForm.DrawString (this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine (this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize (FontClass.Font_Regular_10f), new System.Drawing.SolidBrush (this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
		}

		private void ButtonSettings()
		{
			this.SelectButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton (this.mainMenuForm, this);
			this.SelectButton.Pressed += new System.EventHandler (this.SelectButton_Pressed);

			this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton (this.mainMenuForm, this);
			this.BackButton.Pressed += new System.EventHandler (this.BackButton_Pressed);
		}

		private void SelectButton_Pressed (object sender, System.EventArgs e)
		{
			// Disabled first, so no further press reaches the form while the next one opens.
			this.Enabled = false;
			// ChosenItem is synced to the highlighted row before the switch reads it.
			this.ExcavatorColorListBox.ChosenItem = this.ExcavatorColorListBox.SelectedIndex;
			// An index outside 0 to 2 matches no case, so nothing is stored, but the confirmation
			// still opens.
			switch (this.ExcavatorColorListBox.ChosenItem) 
			{
				case 0:
					this.mainMenuForm.ex.StoreMeasuringUnit (ZalriVia.MeasuringUnit.Meters);
					break;
				case 1:
					this.mainMenuForm.ex.StoreMeasuringUnit (ZalriVia.MeasuringUnit.Decimalfeet);
					break;
				case 2:
					this.mainMenuForm.ex.StoreMeasuringUnit (ZalriVia.MeasuringUnit.USSurveyFeet);
					break;
			}

			// Created here but not shown; it is passed on as the form to go to after the
			// confirmation.
			TorlaLin.Forms.ZalriViaForm backForm = new TorlaLin.Forms.Settings.RegionalSettingsForm(this.mainMenuForm);

			// Passes this form, the follow-up form and the chosen row's display name; this form is
			// not closed here.
			TellThingsHaveBeenChosenForm tellThingsHaveBeenChosen = new TellThingsHaveBeenChosenForm (this, backForm, this.mainMenuForm, this.ExcavatorColorListBox.ItemName (this.ExcavatorColorListBox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose);
			tellThingsHaveBeenChosen.Visible = true;
			tellThingsHaveBeenChosen.Activate ();
		}

		private void BackButton_Pressed (object sender, System.EventArgs e)
		{
			// Disabled before the new form opens; DisposeAndClose then closes it.
			this.Enabled = false;
			TorlaLin.Forms.Settings.RegionalSettingsForm regionalSettingsForm = new TorlaLin.Forms.Settings.RegionalSettingsForm(this.mainMenuForm);
			regionalSettingsForm.Visible = true;
			regionalSettingsForm.Activate();
			DisposeAndClose();
		}

		private void ExcavatorColorListBoxSettings()
		{
			this.ExcavatorColorListBox = new TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox (this, this.mainMenuForm.allTextStrings.ProgramSettings_MeasuringUnit, this.mainMenuForm.allTextStrings.Bucket_NoBucketsText, this.mainMenuForm);

			this.ExcavatorColorListBox.AddItem (this.mainMenuForm.allTextStrings.Navigation_Metre);
			this.ExcavatorColorListBox.AddItem (this.mainMenuForm.allTextStrings.Navigation_Feet);
			this.ExcavatorColorListBox.AddItem (this.mainMenuForm.allTextStrings.Navigation_USSurveyFeet);
			this.ExcavatorColorListBox.SelectedIndex = 0;
			CheckRightBox();
			// Moves the highlight to the row of the stored unit; for example, stored Decimalfeet
			// gives ChosenItem 1, and the list opens on the feet row.
			this.ExcavatorColorListBox.SelectedIndex = this.ExcavatorColorListBox.ChosenItem;
		}

		private void CheckRightBox ()
		{
			// If the stored unit is none of the three, ChosenItem is left as it was, and that
			// value decides the starting row.
			if (this.mainMenuForm.ex.MeasuringUnit == ZalriVia.MeasuringUnit.Meters)
				this.ExcavatorColorListBox.ChosenItem = 0;
			else if (this.mainMenuForm.ex.MeasuringUnit == ZalriVia.MeasuringUnit.Decimalfeet) 
				this.ExcavatorColorListBox.ChosenItem = 1;
			else if (this.mainMenuForm.ex.MeasuringUnit == ZalriVia.MeasuringUnit.USSurveyFeet) 
				this.ExcavatorColorListBox.ChosenItem = 2;
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// MeasuringUnitForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "MeasuringUnitForm";
			this.Text = "MeasuringUnitForm";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
