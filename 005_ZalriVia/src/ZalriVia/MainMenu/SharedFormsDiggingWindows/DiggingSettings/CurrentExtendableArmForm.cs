/*
 * Lists the arm extensions stored for the current excavator and lets the user pick which one is
 * current. AddControlsAndCreateObjects creates the buttons and draws the mode label. It then fills
 * a two-column list from the array read through mainMenuForm.ex and selects the row whose stored
 * name matches the saved current name. The array and the list rows share the same index positions,
 * so every handler indexes armExtenstion with listBox.SelectedIndex. Edit and New open another
 * form and close this one, Use saves the choice and keeps this form open, and Back leaves by a
 * route set by the constructor flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using ZalriVia.ReadWriteClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings
{
    /// <summary>
    /// Pairs a stored extension name with its length; the name is what gets saved and compared, and
    /// the length is only shown.
    /// </summary>
    internal struct ArmExtensionStruct
    {
        private string extensionName;
        internal string ExtensionName
        {
            get { return extensionName; }
            set { extensionName = value; }
        }
        private float extensionLength;
        internal float ExtensionLength
        {
            get { return extensionLength; }
            set { extensionLength = value; }
        }
    }


    internal class CurrentExtendableArmForm : ZalriViaForm
	{
        #region Instance variables
        /// <summary>
        /// Filled in AddControlsAndCreateObjects in the same order as the list rows, so a list
        /// index is also an index into this array.
        /// </summary>
        private ArmExtensionStruct[] armExtenstion;

		private PictureBoxButton BackButton;
		private PictureBoxButton EditButton;
		private PictureBoxButton NewButton;
		private PictureBoxButton UseButton;

		private TwoColumnListBox listBox;

        /// <summary>
        /// When true, New and Edit are hidden and Back returns to the digging window instead of
        /// opening ExtendableArmForm.
        /// </summary>
        private bool fromDiggingWindow;

		private System.ComponentModel.IContainer components;

		#endregion

		#region Constructor
		/// <summary>
		/// mainMenuForm has to be assigned before SetStandardWindowSettings and
		/// AddControlsAndCreateObjects, because both read it.
		/// </summary>
		internal CurrentExtendableArmForm(MainMenuForm mainMenuFormIncoming, bool fromDiggingWindow)
		{
            InitializeComponent();

			this.mainMenuForm = mainMenuFormIncoming;
			this.fromDiggingWindow = fromDiggingWindow;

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
		/// Releases the buttons, list and picture box and detaches the Pressed handlers before the
		/// form itself is closed through CloseAndDispose.
		/// </summary>
		internal override void DisposeAndClose()
		{
			
			if (BackButton != null) { BackButton.Dispose(); }
			if (EditButton != null) { EditButton.Dispose(); }
			if (NewButton != null) { NewButton.Dispose(); }
			if (UseButton != null) { UseButton.Dispose(); }
			
            if (listBox != null) { listBox.Dispose(); }

			if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

			if (BackButton != null) { this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed); }
			if (EditButton != null) { this.EditButton.Pressed -= new System.EventHandler(this.EditButton_Pressed); }
			if (NewButton != null) { this.NewButton.Pressed -= new System.EventHandler(this.NewButton_Pressed); }
			if (UseButton != null) { this.UseButton.Pressed -= new System.EventHandler(this.UseButton_Pressed); }
			
            // Buttons
			if (BackButton != null) { BackButton.Dispose(); }
			if (EditButton != null) { EditButton.Dispose(); }
			if (NewButton != null) { NewButton.Dispose(); }
			if (UseButton != null) { UseButton.Dispose(); }
			
            if (listBox != null) { listBox.Dispose(); }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

			// Closing comes last, after the child controls have been released.
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		#region Instance methods
		internal override void AddControlsAndCreateObjects()
		{
			try
			{
				ButtonSettings();
				LabelSettings();
                
                listBox = new TwoColumnListBox(this, this.mainMenuForm);

                // Both reads are keyed by the current excavator name, so the list and the
                // preselected row always belong to the same machine.
                armExtenstion = mainMenuForm.ex.ReadArmExtensions(mainMenuForm.ex.GetCurrentExcavatorName);
                string currentExtensionName = mainMenuForm.ex.ReadCurrentArmExtensionName(mainMenuForm.ex.GetCurrentExcavatorName);

                int i;
                for (i = 0; i < armExtenstion.Length; i++)
                {
                    // The as-measured entry is shown under a translated label, but its stored name
                    // stays in the array, so the name match below and the saved value still use
                    // the stored name.
                    if (armExtenstion[i].ExtensionName == ExcavatorSettingsIO.AsMeasuredArmExtension)
                    {
                        listBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthArm);
                    }
                    else
                    {
                        listBox.AddItem(armExtenstion[i].ExtensionName);
                    }
					// For example, a length of 2.5 becomes "2.500" followed by the unit text; F3
					// formats with the current culture's decimal separator.
					listBox.AddItemSecondColum(armExtenstion[i].ExtensionLength.ToString("F3") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
				}
			
                int k;
				for (k = 0; k < armExtenstion.Length; k++)
				{
					// With names A, B, C and current name C, the first pass finds no match and
					// falls back to row 0, and the third pass moves both ChosenItem and
					// SelectedIndex to 2. If several rows share the current name, the last one
					// wins.
					if (armExtenstion[k].ExtensionName == currentExtensionName)
					{
						listBox.ChosenItem = k;
						listBox.SelectedIndex = k;
					}
					
					// This covers the case where the saved name matches no row, so the first row
					// is selected. With an empty array the loop never runs and the list keeps its
					// initial selection.
					if (listBox.SelectedIndex < 0)
					{
						listBox.SelectedIndex = 0;
					}
				}
				
				if (fromDiggingWindow)
				{
					NewButton.Visible = false;
					EditButton.Visible = false;
				}

			}
			catch (OutOfMemoryException ex)
			{
				// Shows two messages, forces a full collection, and runs the whole setup again
				// from the start, which creates the buttons and list a second time.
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
			// The text is drawn on the form's graphics at offsets added to the form's own screen
			// Location.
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

			EditButton =  mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this );
			this.EditButton.Pressed += new EventHandler(this.EditButton_Pressed);

			NewButton =  mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this );
			this.NewButton.Pressed += new EventHandler(this.NewButton_Pressed);

			UseButton =  mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this );
			this.UseButton.Pressed += new EventHandler(this.UseButton_Pressed);
            
		}

		#endregion

		#region Event handlers
		private void EditButton_Pressed(object sender, EventArgs e)
		{
			// Passes the struct of the selected row, so a list index of 2 opens the editor for
			// armExtenstion[2].
			GPS_Tests.ExtendableArmLengthForm diggingToleranceForm =
                new GPS_Tests.ExtendableArmLengthForm(this.mainMenuForm, armExtenstion[listBox.SelectedIndex], true);

			diggingToleranceForm.Visible = true;
			diggingToleranceForm.Activate();
            
            // The editor is shown before this form is closed, so a window stays on screen while
            // they are swapped.
            DisposeAndClose();
        }

		private void NewButton_Pressed(object sender, EventArgs e)
		{
			GPS_Tests.ExtendableArmNameForm armNameForm = new GPS_Tests.ExtendableArmNameForm(this.mainMenuForm);
			armNameForm.Visible = true;
			armNameForm.Activate();
            
            DisposeAndClose();
        }

		private void UseButton_Pressed(object sender, EventArgs e)
		{
			// Marks the selected row as the chosen one in the list before the choice is saved.
			listBox.ChosenItem = listBox.SelectedIndex;
			// Saves the stored name of the selected row, also for the measured-arm row, which is
			// shown under a translated label.
			this.mainMenuForm.ex.WriteCurrentArmExtensionName(mainMenuForm.ex.GetCurrentExcavatorName, armExtenstion[listBox.SelectedIndex].ExtensionName);

			// The confirmation shows the displayed row text, which for the measured-arm row is the
			// translated label rather than the stored name.
			TellThingsHaveBeenChosenForm  tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this,
				this.mainMenuForm, listBox.ItemName(listBox.SelectedIndex),
				mainMenuForm.allTextStrings.Navigation_Choose);

			tellThingsHaveBeenChosenForm.Visible = true;
			tellThingsHaveBeenChosenForm.Activate();
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Disabled first so that no further presses reach this form while it is being
			// replaced.
			this.Enabled = false;

			if(this.fromDiggingWindow)
			{
				this.mainMenuForm.StartRightDiggingFrom(false);
			}
			else
			{
				ExtendableArmForm extendableArmForm = new ExtendableArmForm(this.mainMenuForm);
				extendableArmForm.Visible = true;
				extendableArmForm.Activate();
			}
            
            DisposeAndClose();
		}

		#endregion
	}
}
