/*
 * Shows three admin options in a two-column list: whether a log button appears in the digging
 * window, whether a log run is on, and which system log to run. Edit changes the log button flag
 * and the log name on the main menu form immediately. The run-log toggle is held in
 * temporaryRunLog until Back. When that value is true, Back creates a LogRunningClass for the
 * chosen log and sets RunLog, then opens the hardware settings form and closes this one.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using ZalriVia.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;




namespace ZalriVia.MainMenu.Settings.ProgramSettings
{
	class AdminForm : ZalriViaForm
	{
		private TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox listBox;
		TorlaLin.Controls.PictureBoxButton EditButton;
		TorlaLin.Controls.PictureBoxButton BackButton;
        /// <summary>
        /// Pending run-log choice, seeded from mainMenuForm.RunLog. It is applied on Back, and only
        /// when it is true.
        /// </summary>
        bool temporaryRunLog;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		//constructor
        internal AdminForm(MainMenuForm mainMenuFormIncoming)
		{
			InitializeComponent();

			//Transfering incoming objects to class variable
			this.mainMenuForm = mainMenuFormIncoming;
            // Read before the list is built, because row 1 displays it.
            temporaryRunLog = mainMenuForm.RunLog;
			AddControlsAndCreateObjects();	
		}
		/// <summary>
		/// Method that decides which controls that should be put onto screen
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
            // On OutOfMemoryException the graphics created so far are disposed, a full garbage
            // collection is forced, and the method calls itself again; each further failure
            // repeats the same steps.
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
                listBox = new TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox(this,mainMenuForm);
                // The order of the rows fixes the indexes used in EditButton_Pressed: 0 is the log
                // button, 1 is run log, 2 is the log to run.
                listBox.AddItem (mainMenuForm.allTextStrings.Navigation_LogPossibility);
                listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetYesNo(mainMenuForm.ShowLogButtonInDiggingWindow)); 
                listBox.AddItem("Run log");
                listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetYesNo(temporaryRunLog));
                listBox.AddItem("Log to run");
                listBox.AddItemSecondColum(mainMenuForm.LogToRun);
	   			listBox.SelectedIndex = 0;
            }
            catch (OutOfMemoryException e1)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                if (EditButton != null) { EditButton.Dispose(); }
                if (BackButton != null) { BackButton.Dispose(); }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // The exception value is not used beyond this call.
                e1.ToString();
                AddControlsAndCreateObjects();
            }
      
		
		}

		#region CloseAndDispose

		/// <summary>
		/// Method that disposes the object and close it.
		/// </summary>
		public override void DisposeAndClose()
		{

			//Disposing all components for all On Screen buttons and the Matrix behind
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}

			if (BackButton != null)
			{
				BackButton.Dispose();
			}

            if (EditButton != null)
            {
                EditButton.Pressed -= new System.EventHandler(EditButton_Pressed);
            }

			if (BackButton != null)
			{
				BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
			}

			//Disposing all components for all On Screen buttons and the Matrix behind
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}

            if (EditButton != null)
            {
                EditButton.Dispose();
            }

			if (BackButton != null)
			{
				BackButton.Dispose();
			}			

			//Last do the closing
			UseFulDisposeMethods.CloseAndDispose(this);
			
		}
        #endregion
		/// <summary>
		/// Method for settings the label
		/// </summary>
		private void LabelSettings()
		{
			//Gets the name of the excavator
			Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, (float)this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
		}

		/// <summary>
		/// Method for settings the buttons
		/// </summary>
		private void ButtonSettings()
		{

			EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);

			EditButton.Pressed +=new System.EventHandler(EditButton_Pressed);
            BackButton.Pressed +=new System.EventHandler(BackButton_Pressed);
		}

        private void EditButton_Pressed(object sender, System.EventArgs e)
        {
            // Each case updates the second column of the edited row and redraws the list so the
            // new value shows at once.
            switch (listBox.SelectedIndex)
            {

                case 0:
                    // Written straight to the main menu form, so this change holds even without
                    // pressing Back.
                    mainMenuForm.ShowLogButtonInDiggingWindow = !mainMenuForm.ShowLogButtonInDiggingWindow;
                    listBox.ChangeItemSecondColumn(listBox.SelectedIndex, this.mainMenuForm.gmc.getStringsMethods.GetYesNo(mainMenuForm.ShowLogButtonInDiggingWindow));
					listBox.DrawListBox();
                    break;
                case 1:
                    // Only the pending value changes here; RunLog itself is set on Back.
                    this.temporaryRunLog = !this.temporaryRunLog;
                    listBox.ChangeItemSecondColumn(listBox.SelectedIndex, this.mainMenuForm.gmc.getStringsMethods.GetYesNo(this.temporaryRunLog));
                    listBox.DrawListBox();
                    break;
                case 2:
                    // Cycles through the system logs: the current LogToRun moves to the next log,
                    // wrapping from the last to the first, and an unknown current name starts at
                    // the first. Example: with logs [A, B, C], current B gives C and current C
                    // gives A. With no logs, LogToRun stays as it is.
                    string[] systemLogs = mainMenuForm.ex.GetAllSystemLogs();
                    if(systemLogs.Length == 1)
                    {
                        mainMenuForm.LogToRun = systemLogs[0];                        
                    }
                    else if (systemLogs.Length > 1)
                    {
                        // A negative index means the current LogToRun is not among the listed
                        // logs.
                        int lastMatchIndex = UsefulArrayMethods.GetIndex(systemLogs, mainMenuForm.LogToRun);
                        if(lastMatchIndex < 0)
                        {
                            this.mainMenuForm.LogToRun = systemLogs[0];
                        }
                        else if (lastMatchIndex + 1 < systemLogs.Length)
                        {
                            this.mainMenuForm.LogToRun = systemLogs[lastMatchIndex + 1];
                        }
                        else
                        {
                            this.mainMenuForm.LogToRun = systemLogs[0];
                        }
                    }                    
                    listBox.ChangeItemSecondColumn(listBox.SelectedIndex, mainMenuForm.LogToRun);
                    listBox.DrawListBox();
                    
                    
                    break;

            }
            
            
        }
		

		private void BackButton_Pressed(object sender, System.EventArgs e)
		{
            // Disabled first so the form does not respond to further input while it switches
            // forms.
            this.Enabled = false;
            // Only a true pending value is applied; leaving it false does not change RunLog.
            if (this.temporaryRunLog == true)
            {
                // The log runner is created for the LogToRun chosen in row 2 before RunLog is set.
                this.mainMenuForm.LogRunningClass = new TorlaLin.LogRunningClass(mainMenuForm, mainMenuForm.LogToRun);
                this.mainMenuForm.RunLog = this.temporaryRunLog;
            }
			//Go to hardware settings.
			TorlaLin.Forms.Settings.Hardware.HardwareSettingsForm hardareSettingsForm = new TorlaLin.Forms.Settings.Hardware.HardwareSettingsForm(mainMenuForm);
			hardareSettingsForm.Visible = true;
			hardareSettingsForm.Activate();

			// The hardware settings form is shown before this form is closed.
			this.DisposeAndClose();
		}

		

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
            // AdminForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "AdminForm";
            this.Text = "AdminForm";
            this.ResumeLayout(false);

		}
		
		#endregion

		
	}

}
