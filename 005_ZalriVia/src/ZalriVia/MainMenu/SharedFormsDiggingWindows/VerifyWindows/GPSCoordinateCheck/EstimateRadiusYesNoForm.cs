/*
 * Shows a window that draws the prompt "Estimate radius?" and places a No button and a wizard Back
 * button obtained from the main menu's button helpers. Each constructor stores the main menu form
 * and the reference-point count (the second one also a GPS rod length), then calls
 * AddControlsAndCreateObjects. That method applies the standard window settings, creates the
 * buttons and then draws the label. DisposeAndClose frees the picture boxes before handing the
 * form to the shared close-and-dispose helper.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

using ZalriVia.GraphicClasses;
using ImageLibraryCE;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.ComputingFunctions;
using ClassDefinitionsCE;
using ZalriVia.MainMenu.SurroundingProcesses.SQLProcesses;
using CyrerexClientCE;
using ClassDefinitionsCE.Serialization;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.GPSCoordinateCheck
{
	/// <summary>
	/// Summary description for EstimateRadiusYesNoForm.
	/// </summary>
	internal class EstimateRadiusYesNoForm : ZalriViaForm
	{
		#region Windows Form Stuff
		private ZalriVia.GraphicClasses.PictureBoxButton NoButton;
        private ZalriVia.GraphicClasses.PictureBoxButton BackButton;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		/// <summary>
		/// Reference-point count passed in by the caller; it is only stored here.
		/// </summary>
		int iNumberOfRefPoints;

		/// <summary>
		/// GPS rod length from the second constructor; it stays 0 when the first constructor is
		/// used.
		/// </summary>
		float fLengthGPSrod;

		enum enumClassCreatedBy
		{Constructor1_PreviousRefPoints, Constructor2_NewRefPoints};

		#region Constructor
		internal EstimateRadiusYesNoForm(MainMenuForm mainMenuFormIncoming,int iNumberOfRefPointsIncoming, bool bDELETE)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // mainMenuForm has to be assigned before AddControlsAndCreateObjects runs, because
            // that method reaches the window, button and graphic helpers through it.
            this.mainMenuForm = mainMenuFormIncoming;
            this.iNumberOfRefPoints = iNumberOfRefPointsIncoming;
			this.AddControlsAndCreateObjects();
		}
		#endregion

		
		#region Constructor
		internal EstimateRadiusYesNoForm(MainMenuForm mainMenuFormIncoming, float fLengthGPSrodIncoming, int iNumberOfRefPointsIncoming,bool bDELETE)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


			this.mainMenuForm = mainMenuFormIncoming;
            this.iNumberOfRefPoints = iNumberOfRefPointsIncoming;
			this.fLengthGPSrod = fLengthGPSrodIncoming;
			this.AddControlsAndCreateObjects();
		}
		#endregion

		#region AddControlsAndCreateObjects
		internal override void AddControlsAndCreateObjects()
		{
			try
			{

                // Applies the shared window settings to this form before any button is created or
                // any text is drawn.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

				this.ButtonSettings();	//must be before LabelSettings()
				this.LabelSettings();	//must be after ButtonSettings()

			}

			catch (OutOfMemoryException outOfMemoryExceptionCaught)
			{
				// On running out of memory, the user is told and shown the current heap size. The
				// form picture box and the No button are disposed, a full collection runs and
				// waits for finalizers, and then setup is tried again from the start.
				System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() ="
					+ System.GC.GetTotalMemory(false));

				//Dispose of all picture boxes
				PictureBox_ZalriViaForm.Dispose();
				if (NoButton != null) {NoButton.Dispose();}

				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();
				// Builds the exception text and discards it.
				outOfMemoryExceptionCaught.ToString();
				// Retries by calling itself. If memory runs out again, the messages appear again
				// and the cycle repeats.
				AddControlsAndCreateObjects();
			}
		}
		#endregion

		#region DisposeAndClose
		internal override void DisposeAndClose()
		{
			//Dispose of all picture boxes
			if (PictureBox_ZalriViaForm != null) {PictureBox_ZalriViaForm.Dispose();}
			if (NoButton != null) {NoButton.Dispose();}

			// Runs after the picture boxes are disposed, so the form itself is closed and disposed
			// last.
			UseFulDisposeMethods.CloseAndDispose(this);
		}
		#endregion

		#region LabelSettings
		private void LabelSettings()
		{
			// Draws the text straight onto the form's Graphics object rather than adding a Label
			// control. The font and the rectangle are both scaled to the screen, and the top edge
			// is fixed at 60 before scaling.
			this.Graphics_ZalriViaForm.DrawString("Estimate radius?",
				(SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f)),
                new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
				SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 
				60f, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
		}
		#endregion
		
		#region ButtonSettings
		private void ButtonSettings()
		{
			// The button helper receives both the main menu and this form. Each returned button's
			// Pressed event is wired to a handler on this form.
			NoButton = this.mainMenuForm.gmc.buttonMet.GetNoButton(this.mainMenuForm, this);
			this.NoButton.Pressed += new EventHandler(NoButton_Pressed);
			
			BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
			this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
		}
		#endregion

		private void YesButton_Pressed(object sender, System.EventArgs e)
		{	
		}

		private void NoButton_Pressed(object sender, System.EventArgs e)
		{
		}

		private void BackButton_Pressed(object sender, System.EventArgs e)
		{
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, while the base form is
			// disposed in either case.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// EstimateRadiusYesNoForm
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "EstimateRadiusYesNoForm";
			this.Text = "EstimateRadiusYesNoForm";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
