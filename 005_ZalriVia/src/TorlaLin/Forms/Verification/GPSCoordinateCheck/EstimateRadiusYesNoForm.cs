/*
 * Shows a yes/no style prompt asking whether to estimate a radius. It keeps the number of
 * reference points and, through the second constructor, a GPS rod length. The constructors store
 * mainMenuForm and these values and then call AddControlsAndCreateObjects. That method applies the
 * standard window style, creates the No and Back buttons with their press handlers attached, and
 * draws the prompt text. DisposeAndClose releases the picture box and the No button before closing
 * the form through the shared helper.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;

namespace TorlaLin.Forms.Verification.GPSCoordinateCheck
{
	/// <summary>
	/// Summary description for EstimateRadiusYesNoForm.
	/// </summary>
	public class EstimateRadiusYesNoForm : ZalriViaForm
	{
		#region GraphicsFormsMethods
		PictureBoxButton NoButton;
		PictureBoxButton BackButton;
		#endregion GraphicsFormsMethods

		#region Variabler
		/// <summary>
		/// The reference point count given to either constructor.
		/// </summary>
		private int iNumberOfRefPoints;
		/// <summary>
		/// Set only by the second constructor; with the first constructor it keeps the float
		/// default of 0.
		/// </summary>
		private float fLengthGPSrod;

		/// <summary>
		/// Names the two ways the form can be created: with previous reference points or with new
		/// ones.
		/// </summary>
		private enum enumClassCreatedBy { Constructor1_PreviousRefPoints, Constructor2_NewRefPoints };
		#endregion Variabler

		#region Design
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion Design

		#region StartingTheForm
		/// <summary>
		/// Takes only the reference point count, so fLengthGPSrod keeps its default value.
		/// </summary>
		public EstimateRadiusYesNoForm(MainMenuForm mainMenuFormIncoming, int iNumberOfRefPointsIncoming, bool bDELETE)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			iNumberOfRefPoints = iNumberOfRefPointsIncoming;
			AddControlsAndCreateObjects();

		}

		/// <summary>
		/// Also takes a rod length. Both constructors store their fields before
		/// AddControlsAndCreateObjects runs.
		/// </summary>
		public EstimateRadiusYesNoForm(MainMenuForm mainMenuFormIncoming, float fLengthGPSrodIncoming, int iNumberOfRefPointsIncoming, bool bDELETE)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			iNumberOfRefPoints = iNumberOfRefPointsIncoming;
			fLengthGPSrod = fLengthGPSrodIncoming;
			AddControlsAndCreateObjects();
		}


		public override void AddControlsAndCreateObjects()
		{
			try
			{
				//Man behöver sätta stilen innan man skapar buttons.
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				ButtonSettings();
				LabelSettings();
			}
			catch (OutOfMemoryException e)
			{
				// On OutOfMemoryException this reports memory use, disposes the picture box and
				// the No button if it exists, and forces a collection. It then repeats the setup.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
				PictureBox_ZalriViaForm.Dispose();
				if (NoButton != null)
				{
					NoButton.Dispose();
				}

				GC.Collect();
				GC.WaitForPendingFinalizers();
				e.ToString();
				AddControlsAndCreateObjects();
			}
		}
		/// <summary>
		/// Disposes the picture box and the No button, then closes the form through the shared
		/// helper.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (NoButton != null)
			{
				NoButton.Dispose();
			}
			UseFulDisposeMethods.CloseAndDispose(this);
		}
		#endregion StartingTheForm

		#region GraphicRoutines
		void LabelSettings()
		{
			// Draws the question once onto the form's Graphics at y = 60, scaled to the screen.
			Graphics_ZalriViaForm.DrawString(
				"Estimate radius?",
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
				new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
				SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
						60,
						mainMenuForm.graphicParameters.PrepareUpdateLabelWidth,
						mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
		}
		void ButtonSettings()
		{
			// Both buttons come from the shared factory, which places them; this method only
			// attaches each button's Pressed handler.
			NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
			NoButton.Pressed += new System.EventHandler(this.NoButton_Pressed);
			BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
			BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
		}
		#endregion GraphicRoutines

		#region ButtonMetods
		private void YesButton_Pressed(object sender, EventArgs e)
		{
		}

		private void NoButton_Pressed(object sender, EventArgs e)
		{
		}
		private void BackButton_Pressed(object sender, EventArgs e)
		{
		}

		#endregion ButtonMetods
		#region DesignMethods


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard designer disposal: the components container is released only on an explicit
			// Dispose call, and the base class always runs.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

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
		#endregion Design

		#endregion DesignMethods
	}
}
