/*
 * Shows the current localisation chain as a six-row label/value list: country, projection, XY
 * grid, geoid, Helmert and XYZ shift, read from mainMenuForm.ex and the GPS position system. The
 * View button opens the editor form for the selected row and closes this one. The exception is
 * when the projection is done in the GPS, where an error form opens and this form stays. Back lets
 * UsefulGoToMethods pick the return path from how the localisation form was entered, then closes
 * this form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.WindowsMobile.DirectX;
using Microsoft.WindowsMobile.DirectX.Direct3D;
using ZalriVia.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms;
using TorlaLin.Forms.Settings.Hardware.XYZSettings;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
	internal class BelgiumLocalisationForm : TorlaLin.Forms.ZalriViaForm
	{
		private System.ComponentModel.IContainer components;
		private PictureBoxButton BackButton;
		private PictureBoxButton DetailsButton;
		private TwoColumnListBox listBox;
		/// <summary>
		/// Row to select after the list is built.
		/// </summary>
		private int iSelectedIndex;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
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
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = " BelgiumLocalisationForm";
			this.Text = " BelgiumLocalisationForm";
			this.ResumeLayout(false);

		}
		#endregion
		internal BelgiumLocalisationForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			iSelectedIndex = iSelectedIndexIncoming;
			AddControlsAndCreateObjects();
		}
		public override void AddControlsAndCreateObjects()
		{					
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed +=new EventHandler(BackButton_Pressed);

			DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
			DetailsButton.Pressed +=new EventHandler(DetailsButton_Pressed);
			
			listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.GPS_Localization, "", mainMenuForm);
			InitalizeOneGPSListBox();
			// If setting the stored index throws, the first row is selected instead.
			try {listBox.SelectedIndex = iSelectedIndex;} 
			catch {listBox.SelectedIndex = 0;}
		}

		private void InitalizeOneGPSListBox()
		{
			listBox.AddItem(mainMenuForm.allTextStrings.Country_Country);
			// Turns the country read from storage into its display string.
			listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetCountryString(mainMenuForm.ex.ReadCountry(), mainMenuForm));

			listBox.AddItem(mainMenuForm.allTextStrings.GPS_Projection);

			// When the projection is done in the GPS receiver, the row shows the in-GPS text in
			// place of a projection name.
			if (UsefulBoolMethods.ProjectionToBeDoneInGPS(mainMenuForm.gpsInformation.positionSystemStruct) == true)
			{
				listBox.AddItemSecondColum(mainMenuForm.allTextStrings.GPS_InGPS);
			}
			else
			{
				// The marker "sNone" means no projection and is shown as the localised none text.
				if (mainMenuForm.gpsInformation.positionSystemStruct.sProjection == "sNone")
				{
					listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
				}
				else
				{
					listBox.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.sProjection);
				}
			}

			listBox.AddItem(mainMenuForm.allTextStrings.GPS_GridX + " " + mainMenuForm.allTextStrings.GPS_GridY);

			// With no XY grids stored the row shows none; otherwise it shows the current grid.
			if (mainMenuForm.ex.ReadGridArrayXY().Length < 1)
			{
				listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
			}
			else
			{
				listBox.AddItemSecondColum(mainMenuForm.ex.ReadCurrentGridXY());
			}


			listBox.AddItem(mainMenuForm.allTextStrings.GPS_Geoide);
			
			// With no geoid names stored the row shows none; otherwise it shows the current geoid.
			if (mainMenuForm.ex.GetAllGeoidNames().Length < 1)
			{
				listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
			}
			else
			{
				listBox.AddItemSecondColum(mainMenuForm.ex.CurrentGeoid);
			}
			
			listBox.AddItem(mainMenuForm.allTextStrings.GPS_Helmert);
			
			// The row shows none when the current Helmert set is "sNone" or when no Helmert sets
			// exist. The XYZ shift row below follows the same rule.
			if ((mainMenuForm.ex.ReadCurrentHelmert() == "sNone") || (mainMenuForm.ex.GetAllHelmertNames().Length < 1))
			{
				listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
			}
			else
			{
				listBox.AddItemSecondColum(mainMenuForm.ex.ReadCurrentHelmert());
			}			
						
			listBox.AddItem(mainMenuForm.allTextStrings.GPS_XYZShift);
			if ((mainMenuForm.ex.ReadCurrentXYZ() == "sNone") || (mainMenuForm.ex.GetAllXYZNames().Length < 1))
			{
				listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
			}
			else
			{
				listBox.AddItemSecondColum(mainMenuForm.ex.ReadCurrentXYZ());
			}
		}

		private void DetailsButton_Pressed(object sender, EventArgs e)
		{
			// Disables this form so repeated presses are ignored while the next form opens.
			this.Enabled = false;
			bool bForward = true;
			// Placeholder that the switch replaces. A SelectedIndex outside 0 to 5 shows this
			// plain form.
			TorlaLin.Forms.ZalriViaForm formZalriVia = new TorlaLin.Forms.ZalriViaForm();
			switch(listBox.SelectedIndex)
			{
				case 0:
					formZalriVia = new CountryForm(mainMenuForm, listBox.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
					break;
				case 1:
					if (UsefulBoolMethods.ProjectionToBeDoneInGPS(mainMenuForm.gpsInformation.positionSystemStruct) == true)
					{
						// The error form opens on top of this one. bForward is false, so this form
						// is re-enabled rather than closed.
						bForward = false;
						formZalriVia = new GeneralErrorForm(this, ErrorState.NMEAMUSTGIVELATLONG);
					}
					else
					{
						formZalriVia = new PredefinedProjectionForm(mainMenuForm, listBox.SelectedIndex, false);
					}
					break;
				case 2:
					// The geoid grid form opened in its XY grid mode.
					formZalriVia = new GeoideFormGrid(mainMenuForm, GeoideFormGrid.TypeGrid.XY);
					break;
				case 3:
					formZalriVia = new GeoideForm(mainMenuForm);
					break;
				case 4:
					formZalriVia = new HelmertForm(mainMenuForm);
					break;
				case 5:
					formZalriVia = new XYZForm(mainMenuForm);
					break;
			}
			formZalriVia.Visible = true;
			formZalriVia.Activate();
			// Only forward moves close this form. The error case keeps it, so the user can return
			// to the list.
			if (bForward)
			{
				DisposeAndClose();
			}
			else
			{
				this.Enabled = true;
			}
		}
		private void BackButton_Pressed(object sender, EventArgs e)
		{
		    // The return target depends on mainMenuForm.bLocalisationFormEnteredFromEnterGPS.
		    UsefulGoToMethods.GoToRightFromLocalisationForm(mainMenuForm.bLocalisationFormEnteredFromEnterGPS, mainMenuForm);
			
			DisposeAndClose();
		}

		// NEW DISPOSE AND CLOSE
		//
		public override void DisposeAndClose()
		{
			// Unhooks the handlers before disposing the controls, then closes the form through
			// CloseAndDispose.
			if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
			if (DetailsButton != null) { DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed); }

			if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
			if (BackButton != null) { BackButton.Dispose(); }
			if (DetailsButton != null) { DetailsButton.Dispose(); }
			if (listBox != null) { listBox.Dispose(); }
			UseFulDisposeMethods.CloseAndDispose(this);
		}

	} // end of class
} // end of namespace
