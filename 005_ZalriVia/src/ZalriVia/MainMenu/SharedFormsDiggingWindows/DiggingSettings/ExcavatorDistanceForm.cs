/*
 * Lets the user choose the excavator distance from four fixed values, 30, 50, 70 and 100, and
 * saves it for the current excavator. During setup the saved value is read and mapped to a row
 * index by CheckRightBox. That row becomes both the chosen and the selected row. Select parses the
 * row text back to an integer, writes it, and hands a new MeasureSettingsForm to a confirmation
 * form. Back opens MeasureSettingsForm directly and closes this form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;
using ZalriVia.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings
{
	internal class ExcavatorDistanceForm : ZalriViaForm
	{

        #region Instance variables
        private System.ComponentModel.IContainer components = null;

		private PictureBoxButton BackButton;
		private PictureBoxButton SelectButton;
		private OneColumnListBox ExcavatorColorListBox;

		private int iFirstSelectedIndexDiggSett;
        #endregion

        #region Constructor
        /// <summary>
        /// mainMenuForm is assigned before the window settings and controls are built, because both
        /// read it.
        /// </summary>
        internal ExcavatorDistanceForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming)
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
        /// Releases the two buttons, the list and the picture box and detaches both Pressed
        /// handlers before closing the form through CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
		{
			if (BackButton != null) { BackButton.Dispose(); }
            if (SelectButton != null) { SelectButton.Dispose(); }

            if (ExcavatorColorListBox != null) { ExcavatorColorListBox.Dispose(); }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            // SelectButton
            if (SelectButton != null) { this.SelectButton.Pressed -= new System.EventHandler(this.SelectButton_Pressed); }
            
            if (BackButton != null) { this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed); }

            // Buttons
            if (BackButton != null) { BackButton.Dispose(); }
            if (SelectButton != null) { SelectButton.Dispose(); }

            if (ExcavatorColorListBox != null) { ExcavatorColorListBox.Dispose(); }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

			UseFulDisposeMethods.CloseAndDispose(this);
		}

		#region Instance methods
		/// <summary>
		/// Buttons are created before the list; if memory runs out, a forced collection is made and
		/// the whole setup runs again.
		/// </summary>
		public override void AddControlsAndCreateObjects()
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

		/// <summary>
		/// Draws the mode text on the form's graphics at offsets added to the form's screen
		/// Location.
		/// </summary>
		private void LabelSettings()
		{
			this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
				new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
				(this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
				(this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
		}

		private void ButtonSettings()
		{
			SelectButton =  mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this );
			this.SelectButton.Pressed += new EventHandler(this.SelectButton_Pressed);

			BackButton =  mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this );
			this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
		}

        #endregion

        #region Event handlers
        private void SelectButton_Pressed(object sender, System.EventArgs e)
		{
			// Marks the selected row as chosen before the value is written.
			ExcavatorColorListBox.ChosenItem = ExcavatorColorListBox.SelectedIndex;

			// The row text is the value itself, so the row "70" is saved as the integer 70.
			this.mainMenuForm.ex.Write_DistanceExcavator(mainMenuForm.ex.GetCurrentExcavatorName, System.Convert.ToInt32(this.ExcavatorColorListBox.ItemName(this.ExcavatorColorListBox.SelectedIndex)));

			// The form to open next is built here and handed to the confirmation form, instead of
			// being shown by this form.
			ZalriViaForm tempZalriViaForm = new MeasureSettingsForm(mainMenuForm);

			TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this,
				tempZalriViaForm, this.mainMenuForm, this.ExcavatorColorListBox.ItemName(this.ExcavatorColorListBox.SelectedIndex),
				mainMenuForm.allTextStrings.Navigation_Choose);

			tellThingsHaveBeenChosenForm.Visible = true;
			tellThingsHaveBeenChosenForm.Activate();
		}

		private void BackButton_Pressed(object sender, System.EventArgs e)
		{
			this.Enabled = false;
			
			MeasureSettingsForm measureSettingsForm = new MeasureSettingsForm(this.mainMenuForm);
			measureSettingsForm.Visible = true;
			measureSettingsForm.Activate();

			DisposeAndClose();
		}
		#endregion


		/// <summary>
		/// The row order 30, 50, 70, 100 must match the indices 0 to 3 used in CheckRightBox.
		/// </summary>
		private void ExcavatorColorListBoxSettings()
		{
			this.ExcavatorColorListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Digging_Distance + " " + mainMenuForm.allTextStrings.Machine_Excavator, mainMenuForm.allTextStrings.Bucket_NoBucketsText, mainMenuForm);

			ExcavatorColorListBox.AddItem("30");
			ExcavatorColorListBox.AddItem("50");
			ExcavatorColorListBox.AddItem("70");
			ExcavatorColorListBox.AddItem("100");

			// ChosenItem is set first and SelectedIndex is copied from it, so the saved value
			// opens as both chosen and selected.
			CheckRightBox();

			ExcavatorColorListBox.SelectedIndex = ExcavatorColorListBox.ChosenItem;
		}

		private void CheckRightBox()
		{
			// A saved 70 maps to row 2. A value that is none of the four leaves ChosenItem
			// unchanged, and the list then opens on whatever row that is.
			switch (this.mainMenuForm.ex.Read_DistanceExcavator(mainMenuForm.ex.GetCurrentExcavatorName))
			{
				case 30:
					ExcavatorColorListBox.ChosenItem = 0;
					break;
				case 50:
					ExcavatorColorListBox.ChosenItem = 1;
					break;
				case 70:
					ExcavatorColorListBox.ChosenItem = 2;
					break;
				case 100:
					ExcavatorColorListBox.ChosenItem = 3;
					break;
			}
		}
	}
}
