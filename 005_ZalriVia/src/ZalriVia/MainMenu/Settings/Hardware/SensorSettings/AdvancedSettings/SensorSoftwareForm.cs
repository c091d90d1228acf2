using System.Windows.Forms;
using System;
using System.Drawing;
using ZalriVia.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.Hardware.SensorSettings.AdvancedSettings
{
    #region Sensor software/software
    /// <summary>
    /// Form for sensor software settings
    /// </summary>
	internal class SensorSoftwareForm : ZalriViaForm
	{
        #region Member variables
        private System.ComponentModel.IContainer components;
        private PictureBoxButton BackButton;
        private YesNoTabelClass yesNoLabelClass;
        private bool[] bSensorSoftwareChecks;
        #endregion Member variables

        #region Dispose

		protected override void Dispose(bool disposing)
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

		#endregion Dispose

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// SensorSoftwareForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "SensorSoftwareForm";
			this.Text = "SensorSoftwareForm";
			this.ResumeLayout(false);
		}

		#endregion Windows Form Designer generated code 

        #region Constructor
		/// <summary>
		/// Generates form
		/// </summary>
		/// <param name="mainMenuFormIncoming"></param>
        internal SensorSoftwareForm(MainMenuForm mainMenuFormIncoming)
		{
			InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            //The screen intialization methods
            AddControlsAndCreateObjects();
		}
        #endregion Constructor

        #region Initialize labels, text, grphics and buttons
        /// <summary>
        /// Sets screen 
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                //Using standard window parameters
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                //Executing methods
                LabelSettings();
                // The table is built before the buttons; BackButton_Pressed reads yesNoLabelClass,
                // so it must exist before Back can be pressed.
                ShowYesNoListBoxSettings();
                ButtonSettings();
            }
            catch (OutOfMemoryException ex)
            {
                // On running out of memory, the buttons and picture box are disposed and garbage
                // is collected before the whole setup is run again. The retry calls this method
                // again, so it repeats for as long as the same exception is thrown.
                MessageBox.Show("OutOfMemoryException! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false));
                //Disposing of all resources
                PictureBox_ZalriViaForm.Dispose();
                if (BackButton != null)
                    BackButton.Dispose();
                //Collecting garbage - hopefully this will free some resources. 
                GC.Collect();
                // This waits for finalizers so the memory they release is back before the screen
                // is built again.
                GC.WaitForPendingFinalizers();

                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Disposes of all resources explicitly and hides window
        /// </summary>
        public override void DisposeAndClose()
        {
            //Disposing of resources
            if (this.PictureBox_ZalriViaForm != null)
                this.PictureBox_ZalriViaForm.Dispose();
            // Each field is checked for null because it may not have been created if setup stopped
            // early.
            if (yesNoLabelClass != null)
                yesNoLabelClass.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion Initialize labels, text, graphics and buttons

        #region Settings
        /// <summary>
        /// Why the other method onPaintDrawString and not this is because this method is 
        /// executed before the form is shown. So graphis is highly unlikely to work.
        /// </summary>
        private void LabelSettings()
        {
            //D Label textWriting.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
            );
        }

        /// <summary>
        /// Sets the tabel showing the title and the Yes or No's
        /// </summary>
        private void ShowYesNoListBoxSettings()
        {
            yesNoLabelClass = new YesNoTabelClass(this, string.Empty, mainMenuForm.allTextStrings.Digging_On, mainMenuForm.allTextStrings.Digging_Off, this.mainMenuForm);

            //Getting checkboxes
            mainMenuForm.ex.ReadSensorSoftwareSettings(out bSensorSoftwareChecks);

            // The log-sensor-data row is added only when exactly three sensor software settings
            // are read back; otherwise the table is drawn with no items.
            if (bSensorSoftwareChecks.GetLength(0) == 3)
            {
                // The row starts from the current LogSensorData value, so the operator sees the
                // setting as it is now.
                yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Sensor_LogSensorData, this.mainMenuForm.LogSensorData);
            }

            yesNoLabelClass.DrawListBox();
        }
        
        /// <summary>
        /// Sets the buttons
        /// </summary>
        private void ButtonSettings()
        {
            //Back buttom
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
        }
        #endregion Settings

        #region Activation methods

        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // At most one item is ever added, so this copies the log-sensor-data choice back. With
            // no items the loop does not run and LogSensorData keeps its old value.
            for (int i = 0; i < this.yesNoLabelClass.NumberOfItems; i++)
            {
                mainMenuForm.LogSensorData = this.yesNoLabelClass.ReturnItemBool(i);
            }

            // This is set on every exit through Back, even when the table had no items and nothing
            // was copied.
            mainMenuForm.bLogSensorDataInSoftwareSettings = true;
            // Going back rebuilds the advanced sensor settings screen with 3 as its second
            // argument, then shows it before this form is closed.
            AdvancedSensorSettingsForm sensorSettingFormgAdvancedHardware = new AdvancedSensorSettingsForm(this.mainMenuForm,  3);
            sensorSettingFormgAdvancedHardware.Visible = true;
            sensorSettingFormgAdvancedHardware.Activate();
            // This is called after the next form is visible, so the screen is not left empty while
            // this form is torn down.
            this.DisposeAndClose();
        }
        #endregion Activation methods
    }
    #endregion Sensor software/software
}
