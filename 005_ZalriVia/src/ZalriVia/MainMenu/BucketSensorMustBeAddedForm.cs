/*
 * Shows a message screen with one OK button, in one of two modes chosen by which constructor is
 * used. In bucket mode it tells the user a bucket must be selected before calibrating. Otherwise
 * it asks the machine configuration for its sensor names and lists whichever of the bucket, boom
 * and arm sensor groups are absent. All text is drawn straight onto the form's graphics surface
 * while the controls are set up, not held in label controls. Pressing OK brings the calling form
 * back to the front and then disposes this one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ClassDefinitions;
using ZalriViaIOMethods;
using Microsoft.WindowsMobile.DirectX.Direct3D;
using ZalriVia.GnssPositioning;
using HardwareMethods;
using RentaDex;
using ZalriVia.MainMenu;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;


namespace ZalriVia.MainMenu
{
	class BucketSensorMustBeAddedForm : ZalriViaForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		PictureBoxButton OKButton;
		/// <summary>
		/// Form that opened this one; OK re-activates, shows and re-enables it.
		/// </summary>
		ZalriViaForm PreviousForm;
		/// <summary>
		/// Set only by the three-argument constructor; makes LabelSettings draw the
		/// bucket-selection message instead of the missing-sensor list.
		/// </summary>
		bool bTellToSelectBucket;

		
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

		#region Windows Form Designer generated code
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

			ClientSize = new System.Drawing.Size(638, 455);
			
			
			this.Name = "BucketSensorMustBeAddedForm";
			Text =  "BucketSensorMustBeAddedForm";

			this.ResumeLayout(false);

		}
		#endregion

	
		

		/// <summary>
		/// Missing-sensor mode: bTellToSelectBucket keeps its default false.
		/// </summary>
		internal BucketSensorMustBeAddedForm(ZalriViaForm PreviousFormIncoming,MainMenuForm mainMenuFormIncoming)
		{
			mainMenuForm=mainMenuFormIncoming;
			PreviousForm = PreviousFormIncoming;
			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// The string argument is never read; calling this overload is what selects
		/// bucket-selection mode.
		/// </summary>
		internal BucketSensorMustBeAddedForm(ZalriViaForm PreviousFormIncoming,MainMenuForm mainMenuFormIncoming,string sDummyString)
		{
			mainMenuForm=mainMenuFormIncoming;
			PreviousForm = PreviousFormIncoming;



            bTellToSelectBucket = true;
			AddControlsAndCreateObjects();
		}

		#region overRiddenMethod
		/// <summary>
		/// Window settings are applied before the button and text, so the drawing surface used by
		/// LabelSettings is in place first. On OutOfMemoryException it shows memory use, disposes
		/// the form's picture box, forces a full collection and then runs itself again from the
		/// start.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			try
			{

				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				ButtonSettings();
				LabelSettings();
			}
			catch (System.OutOfMemoryException pOutOfMemEX)
			{
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false));

				PictureBox_ZalriViaForm.Dispose();

				GC.Collect();					//Clean up any garbage first
				GC.WaitForPendingFinalizers();	//Wait until all unmanaged resources are disposed before continuing.
				pOutOfMemEX.ToString();

				AddControlsAndCreateObjects();//Try again!
			}
		}
		#endregion
		public override void DisposeAndClose()
		{
			if (PictureBox_ZalriViaForm!=null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (OKButton!=null)
			{
				OKButton.Dispose();
			}
			if (OKButton!=null)
			{
				OKButton.Pressed -= new System.EventHandler(OKButton_Pressed);
			}
			if (PictureBox_ZalriViaForm!=null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (OKButton!=null)
			{
				OKButton.Dispose();
			}
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		#region other
		private void LabelSettings()
		{
			if (bTellToSelectBucket)
			{

				// Vertical position is the form-tracking label's height plus its top offset, plus
				// 60, plus the gap below it; the rectangle is scaled to the screen like the font.
				Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Bucket_TellBucketMustBeSelectedBeforeCalibrating,SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
					SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,mainMenuForm.graphicParameters.FormTrackingLabelHeight+mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop+60+mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,mainMenuForm.graphicParameters.EntireScreenLabelWidth,mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
			}
			else
			{
				// One flag per sensor group; a group counts as found if any configured sensor name
				// equals its name.
				bool bFoundBucket = false;
				bool bFoundArmLaser = false;
				bool bFoundBoom = false;

				string[] sSensorArray = mainMenuForm.ex.GetAllSensorNamesSystem();

				// One slot per sensor group, filled with "" so that slots left unused draw
				// nothing.
				string[] sNonFoundSensorsArray =  new string[3];
				int i=0;			
				while (i<sNonFoundSensorsArray.Length)			
				{
					sNonFoundSensorsArray[i]="";
					i++;
				}
			
				int j=0;
				while (j<sSensorArray.Length)
				{
					if (sSensorArray[j]==mainMenuForm.ex.BucketSensorString)
					{
						bFoundBucket=true;
					}
					if (sSensorArray[j]==mainMenuForm.ex.BoomSensorString)
					{
						bFoundBoom=true;
					}
					if (sSensorArray[j]==mainMenuForm.ex.ArmLaserSensorString)
					{
						bFoundArmLaser=true;
					}
					// The arm group is satisfied by either the arm laser sensor or the plain arm
					// sensor.
					if (sSensorArray[j]==mainMenuForm.ex.ArmSensorString)
					{
						bFoundArmLaser=true;
					}
					j++;
				}

				// Missing names are packed from slot 0 in the order bucket, boom, arm. For
				// example, with only the boom missing the array becomes {boom name, "", ""}.
				int iIndexOfNonfound = 0;
				if (!bFoundBucket)
				{
					sNonFoundSensorsArray[iIndexOfNonfound]=mainMenuForm.allTextStrings.Sensor_Bucket;
					iIndexOfNonfound++;
				}
				if (!bFoundBoom)
				{
					sNonFoundSensorsArray[iIndexOfNonfound]=mainMenuForm.allTextStrings.Sensor_Boom;
					iIndexOfNonfound++;
				}
				if (!bFoundArmLaser)
				{
					// No increment, because the arm group always uses the last remaining slot.
					sNonFoundSensorsArray[iIndexOfNonfound]=mainMenuForm.allTextStrings.Sensor_ArmLaser;
				}

				

				Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Bucket_TellFollowingSensorNeedToBeInstalled,SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),					SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,mainMenuForm.graphicParameters.FormTrackingLabelHeight+mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop+60+mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,mainMenuForm.graphicParameters.EntireScreenLabelWidth,mainMenuForm.graphicParameters.EntireScreenLabelHeight)));


				// Each slot is drawn 70 below the heading plus 30 per index, so slots 0, 1 and 2
				// sit at +70, +100 and +130; empty slots still draw, but show nothing.
				for (int k=0;k<sNonFoundSensorsArray.Length;k++)
				{
					Graphics_ZalriViaForm.DrawString(sNonFoundSensorsArray[k],SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
						SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,mainMenuForm.graphicParameters.FormTrackingLabelHeight+mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop+60+mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel+70+30*k,mainMenuForm.graphicParameters.EntireScreenLabelWidth,mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
				}
			
				
			}
				
		}
		private void ButtonSettings()
		{
			// The OK button is created by the shared button helper with the localised OK text; its
			// Pressed handler is removed again in DisposeAndClose.
			OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm,this,mainMenuForm.allTextStrings.Navigation_OK);

			OKButton.Pressed +=new EventHandler(OKButton_Pressed);
		}

		#endregion
		#region OK
		private void OKButton_Pressed(object sender, System.EventArgs e)
		{
			// The previous form is restored before this one is disposed, so control returns to a
			// visible, enabled form.
			PreviousForm.Activate();
			PreviousForm.Visible=true;
			PreviousForm.Enabled = true;
			DisposeAndClose();
		}
		#endregion
	}
}
