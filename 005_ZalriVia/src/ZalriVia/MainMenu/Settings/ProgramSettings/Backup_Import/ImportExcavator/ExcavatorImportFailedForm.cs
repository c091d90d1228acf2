/*
 * Shows a failure screen for an import. The constructor stores the main menu form, applies the
 * standard window settings, creates the OK button and draws the failure text onto the form's
 * graphics surface. Pressing OK opens a new BackupImportForm and then disposes and closes this
 * form.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using CalriLio;
using ZalriVia.MainMenu;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
#endregion

namespace ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.ImportExcavator
{
	/// <summary>
	/// Summary description for ExcavatorImportFailedForm.
	/// </summary>
	internal class ExcavatorImportFailedForm : ZalriViaForm		
	{
		#region Windows Form Designer generated code
		private PictureBoxButton OKButton;
		private System.Windows.Forms.PictureBox IllustrationPB;
		private System.ComponentModel.IContainer components;		
		#endregion

		internal ExcavatorImportFailedForm(MainMenuForm mainMenuFormIncoming)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// mainMenuForm has to be assigned before AddControlsAndCreateObjects runs, because
			// every setting in it reads from the main menu form.
			mainMenuForm = mainMenuFormIncoming;
			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Builds the window, the button and the text. On OutOfMemoryException it disposes whatever
		/// controls exist so far, forces a full garbage collection, waits for finalizers and then
		/// calls itself again to rebuild everything from the start.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			try
			{
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				ButtonSettings();
				LabelSettings();
			}
			catch(OutOfMemoryException exception)
			{	
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
				PictureBox_ZalriViaForm.Dispose();
				if (OKButton != null)
					OKButton.Dispose();
				if (IllustrationPB != null)
					IllustrationPB.Dispose();
				
				GC.Collect();
				GC.WaitForPendingFinalizers();
				exception.ToString();

				AddControlsAndCreateObjects();
			}
		}
		/// <summary>
		/// Disposes the form's picture box and the controls, detaches the OK handler and then
		/// closes the form through UseFulDisposeMethods.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();
			#region Controls
			if (OKButton != null)
				OKButton.Dispose();
			if (IllustrationPB != null)
				IllustrationPB.Dispose();
			#endregion

			#region Event handlers
			if (OKButton != null)
				OKButton.Pressed -= new EventHandler(OKButton_Pressed);
			#endregion

			#region Disposing and closing
			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();
			#region Controls
			if (OKButton != null)
				OKButton.Dispose();
			if (IllustrationPB != null)
				IllustrationPB.Dispose();
			#endregion

			UseFulDisposeMethods.CloseAndDispose(this);
			#endregion
		}

		#region LabelsEttc
		private void LabelSettings()
		{
			// The text rectangle starts at (150,150) in design coordinates. AdjustToScreenSize
			// scales it, as it does the font, so the layout follows the actual screen size.
			Graphics_ZalriViaForm.DrawString(
				mainMenuForm.allTextStrings.ExcavatorImport_Failed,
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
				new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
				SizeAndLocationClass.AdjustToScreenSize(new RectangleF(150,150,mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
		}
		/// <summary>
		/// If IllustrationPB is already one of the form's controls, it is only shown and raised.
		/// Otherwise a 128x128 picture box is created at (5,120), added and raised, so repeated
		/// calls do not add a second one.
		/// </summary>
		private void PictureBoxSettings()
		{
			if (this.Controls.Contains(IllustrationPB))
			{
				IllustrationPB.Visible = true;
				IllustrationPB.BringToFront();
			}
			else
			{
				IllustrationPB = new PictureBox();
				IllustrationPB.Image=PNGImageNamed.memorystick_error_128x128();
				IllustrationPB.Size = new Size (128 , 128);
				IllustrationPB.Location = new Point (5,120);
				IllustrationPB.Visible = true;
				this.Controls.Add(IllustrationPB);
				IllustrationPB.BringToFront();
			}
		}
		#endregion

		#region EventHandlers
		private void OKButton_Pressed(object sender, EventArgs e)
		{
			// The next form is created and activated before this one is disposed, so a window
			// stays on screen throughout the switch.
			new TorlaLin.Forms.Settings.Backup_Import.BackupImportForm(mainMenuForm) { Visible = true }.Activate();			
			DisposeAndClose();
		}
		#endregion

		#region RandomMethods
		private void ButtonSettings()
		{
			// The button helper receives both the main menu form and this form, which it uses as
			// the parent for the button it returns.
			OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
			OKButton.Pressed +=new EventHandler(OKButton_Pressed);
		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Generated Methods By compact framework - Warning: DO NOT MODIFY THIS METHOD'S CONTENT.		
		private void InitializeComponent()
		{
			// 
			// Form
			// 
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size( 638, 455 );
			this.Name = "ExcavatorImportFailedForm";
			this.Text = "ExcavatorImportFailedForm";
			this.ResumeLayout( false );

		}
		#endregion
	}
}
