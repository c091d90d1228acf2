/*
 * Wizard step in which the user picks how to set a GPS way point from a one-column list: by XY
 * entry or with coordinates from a file. The constructor runs the designer setup and stores the
 * main menu form. AddControlsAndCreateObjects then applies the window settings, draws the
 * form-tracking text, creates Back and Next, and fills the list with item 0 preselected. Next
 * opens the form that matches the selected index and then disposes this one. Back asks the main
 * menu to restart the digging flow and then disposes this form.
 */
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using System.Resources;
using System.Drawing;
using System.ComponentModel;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses.GraphicFunctions;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.WayPoint
{
    ///<summary>
    ///Choose how to set a way point.
    ///</summary>
	internal class ChooseHowToSetWayPointForm : ZalriViaForm
	{

        private System.ComponentModel.IContainer components;

        
		#region VARIABLES

            

			PictureBoxButton BackButton;
			PictureBoxButton NextButton;

			/// <summary>
			/// Item order in this list fixes the indexes the Next switch relies on: 0 for XY, 1 for
			/// coordinates from file.
			/// </summary>
			OneColumnListBox listBox;
			
		#endregion

		#region Disposing
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

        #endregion

		#region Constructors
        #region InitializeComponent
            private void InitializeComponent()
            {
                this.SuspendLayout();
                // 
                // ChooseHowToSetWayPointForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                this.AutoScroll = true;
                this.ClientSize = new System.Drawing.Size(638, 455);
                this.Name = "ChooseHowToSetWayPointForm";
                this.Text = "ChooseHowToSetWayPointForm";
                this.ResumeLayout(false);

            }
        #endregion

			///<summary>
			///Constructor,
			///</summary>
			///<param name="mainMenuFormIncoming">Defines mainform</param>
			internal ChooseHowToSetWayPointForm(MainMenuForm mainMenuFormIncoming)
			{
                InitializeComponent();

				//Defines the main form
				mainMenuForm = mainMenuFormIncoming;

				AddControlsAndCreateObjects();

			}

                
            
           
		internal override void AddControlsAndCreateObjects()
		{

			//Set standard window settings
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			// Draws the current machine mode as form-tracking text onto this form's graphics.
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), 
                                            													Graphics_ZalriViaForm, mainMenuForm);
			
			 //back must go to the right function
			BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
			BackButton.Pressed += new System.EventHandler(BackButton_Pressed);

			NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
			NextButton.Pressed += new System.EventHandler(NextButton_Pressed);


			// The list header is the way-point prompt followed by a colon.
			listBox = new OneColumnListBox(this,mainMenuForm.allTextStrings.GPS_WayToSetWayPoint + ":","", mainMenuForm);
			listBox.AddItem(mainMenuForm.allTextStrings.Project_ProjectType);		//Via XY
			listBox.AddItem(mainMenuForm.allTextStrings.Project_FromFile);			//Coordinates from file
            // Preselecting index 0 gives Next a valid choice even when the user selects nothing.
            listBox.SelectedIndex = 0;

		}

		#region Handlers

		void NextButton_Pressed(object sender, EventArgs e)
		{

            // Each branch creates the next form and makes it visible and active before this form
            // is disposed below.
            switch (listBox.SelectedIndex)
			{
				case 0: //Via XY
					WayPointForm dummyWayPointForm = new WayPointForm(mainMenuForm, CoordinateCalculatorForm.CoordinateCalcFormMode.OnlyXY);
					dummyWayPointForm.Visible = true;
					dummyWayPointForm.Activate();
					break;
				case 2: //Via profile number
					WayPointForm dummyWayPointForm2 = new WayPointForm(mainMenuForm, CoordinateCalculatorForm.CoordinateCalcFormMode.ProfileNumber);
					dummyWayPointForm2.Visible = true;
					dummyWayPointForm2.Activate();
					break;

				case 1:// From file

					// The file branch passes in the current project taken from the project
					// settings.
					BackGroundFilesForm dummyBackGroundFilesForm = new BackGroundFilesForm(mainMenuForm, mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
					dummyBackGroundFilesForm.Visible = true;
					dummyBackGroundFilesForm.Activate();
					break;
			}

			//Close form
			DisposeAndClose();
		}

		/// <summary>
		/// The main menu restarts the digging flow with false before this form is closed.
		/// </summary>
		void BackButton_Pressed(object sender, EventArgs e)
		{
            //This is used to start a new ZalriViaForm when required
            mainMenuForm.StartRightDiggingFrom(false);

			//Close form
			DisposeAndClose();
		}

		#endregion

		#region CloseAndDispose
		/// <summary>
		/// Detaches the button handlers first, then disposes the picture box, both buttons and the
		/// list, and finally closes the form.
		/// </summary>
		internal override void DisposeAndClose()
		{

            #region Remove Handlers
            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);
            }
            #endregion

            #region dispose and close
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (listBox != null)
            {
                listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
            #endregion

		}
            #endregion
		#endregion
	}
			
}
