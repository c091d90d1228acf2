using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings
{
	/// <summary>
	/// Form with an on-screen keyboard used to enter text.
	/// </summary>
	internal class KeyBoardForm : ZalriViaForm
	{
        private System.ComponentModel.IContainer components;

        private PictureBoxButton BackButton;
        private PictureBoxButton SaveButton;
        private KeyBoard keyBoard;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only when Dispose is called from code and not from a finalizer.
			// Only in that case is it valid to touch other managed objects such as components.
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
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "SettingsForm";
			this.Text = "SettingsForm";
			this.ResumeLayout(false);
        }		

        /// <summary>
        /// Defines the actual text of the keyboard
        /// </summary>
        internal string KeyBoardText
        {
            get { return keyBoard.Text; }
        }
		/// <summary>
		/// Creates the keyboard form.
		/// </summary>
		/// <param name="mainMenuFormIncoming">
		/// The main menu form that owns this form.
		/// </param> 
		internal KeyBoardForm(MainMenuForm mainMenuFormIncoming)
		{
            // The designer setup has to run first. mainMenuForm is then assigned before
            // AddControlsAndCreateObjects, because that method reads it straight away.
            InitializeComponent();
            
            mainMenuForm = mainMenuFormIncoming;

            AddControlsAndCreateObjects();
        }
        
        /// <summary>
        /// Standard method used to add controls and create objects in the SettingsForm
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // The standard window settings are applied before anything is placed on the form,
                // so the buttons and keyboard are laid out on the final window.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();

                // The keyboard is created after the buttons and before the label. It starts with
                // the mount point text and the password-style layout.
                keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.Cellular_MountPoint, mainMenuForm, KeyBoard.TypeOfKeyBoard.PasswordEtc);

                LabelSettings();
            }
            catch (OutOfMemoryException)
            {
                // On running out of memory, this frees the form picture and the back button,
                // forces a collection, waits for finalizers, and then calls itself to try again.
                // Each further OutOfMemoryException repeats the whole cycle.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                if (BackButton != null)
                {
                    BackButton.Dispose();
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Disposes and closes the ZalriViaForm. The main reason for doing this is to add controlling or confirmation messagebox
        /// whenever the user presses regular close buttons in ZalriVia.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (SaveButton != null)
            {
                SaveButton.Dispose();
            }
            if (keyBoard != null)
            {
                keyBoard.Dispose();
            }

            if (BackButton != null)
            {
                // Detaches this form's handler, so the disposed back button no longer refers back
                // to the form.
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            // Closes and disposes the form itself. It has to come last because the controls above
            // belong to this form.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void LabelSettings()
        {
            // Draws the current machine mode onto the form graphics once, as text, not as a label
            // control. Its position is the form location plus the configured side and top
            // distances. A new brush is created on each call.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                (Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
                (Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
            
        }

        #region "Button settings"
        private void ButtonSettings()
        {
			// The form is disabled here. Nothing shown in this file enables it again.
			Enabled = false;

			SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
			// Every Pressed event counts as a save, whether the button was pressed or released.
			SaveButton.Pressed += SaveButton_Pressed;

			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            // Only sets the result. Unlike Back, this handler does not dispose or close the form.
            DialogResult = DialogResult.OK;
        }

        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // The result is set to Cancel before the form is torn down, so callers still see
            // Cancel.
            DialogResult = DialogResult.Cancel;
            DisposeAndClose();
        }
        #endregion
    }
}
