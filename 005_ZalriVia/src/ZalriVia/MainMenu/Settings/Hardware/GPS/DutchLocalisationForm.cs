/*
 * Shows the GPS localisation settings as a two-column list: country, projection, X and Y grids,
 * geoid grid, Helmert and XYZ shift, each with its current value or "none". The Details button
 * opens the editor for the selected row and normally closes this form, while Back leaves by a
 * route chosen from a flag on the main menu. The row order set in InitalizeOneGPSListBox is the
 * same order the Details switch and the selection handler rely on, so adding or moving a row means
 * changing all three. A selected index passed in brings the list back to the row last visited.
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
using ZalriVia.MainMenu.Settings;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms;
using TorlaLin.Forms.Settings.Hardware.XYZSettings;
using TorlaLin.Text;
namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
	class DutchLocalisationForm : ZalriViaForm
	{
		PictureBoxButton BackButton;
		PictureBoxButton DetailsButton;

		/// <summary>
		/// Column one holds setting names and column two their current values; its row order
		/// defines the indexes used below.
		/// </summary>
		TwoColumnListBox listBox;
		/// <summary>
		/// Row to select on opening; any out-of-range value falls back to row 0.
		/// </summary>
		int iSelectedIndex;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		internal DutchLocalisationForm(MainMenuForm mainMenuFormIncoming,int iSelectedIndexIncoming)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			mainMenuForm=mainMenuFormIncoming;

			
			iSelectedIndex = iSelectedIndexIncoming;

			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),Graphics_ZalriViaForm,mainMenuForm);


			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm,this);
			BackButton.Pressed+=new EventHandler(BackButton_Pressed);

			DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm,this);
			DetailsButton.Pressed+=new EventHandler(DetailsButton_Pressed);

			listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.GPS_Localization,"",mainMenuForm);	


			InitalizeOneGPSListBox();
			

			
			// Setting an index the list cannot take throws, and the catch then selects the first
			// row.
			try
			{
				listBox.SelectedIndex=iSelectedIndex;
			}
			catch
			{
				listBox.SelectedIndex=0;
			}
			// The handler is attached after the initial selection, so the Details-visibility rule
			// only runs on later changes.
			listBox.SelectedIndexChanged+=new EventHandler(listBox_SelectedIndexChanged);
		}

		private void listBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int iSelectedIndex=listBox.SelectedIndex;

			// Rows 1 and 5 hide the Details button; every other row shows it.
			if (iSelectedIndex==1||iSelectedIndex==5)//Projection&&Helmert
			{
				DetailsButton.Visible=false;
			}
			else
			{
				DetailsButton.Visible=true;
			}
		}

		/// <summary>
		/// Rows are added as index 0 country, 1 projection, 2 grid X, 3 grid Y, 4 geoid, 5 Helmert,
		/// 6 XYZ shift.
		/// </summary>
		private void InitalizeOneGPSListBox()
		{
			listBox.AddItem(mainMenuForm.allTextStrings.Country_Country);
			listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetCountryString(mainMenuForm.ex.ReadCountry(),mainMenuForm));
			
			listBox.AddItem(mainMenuForm.allTextStrings.GPS_Projection);
			// When the projection is done inside the receiver this shows the in-GPS text;
			// otherwise it shows the RD/NAP name.
			if(UsefulBoolMethods.ProjectionToBeDoneInGPS(mainMenuForm.gpsInformation.positionSystemStruct))
			{
				listBox.AddItemSecondColum(mainMenuForm.allTextStrings.GPS_InGPS);		
			}
			else
			{
				listBox.AddItemSecondColum(AllTextStrings_NotNeedingTranslation.RDNap);	
			}

			listBox.AddItem(mainMenuForm.allTextStrings.GPS_GridX);
			// An empty grid list shows "none"; otherwise the currently selected grid name is
			// shown.
			if (mainMenuForm.ex.ReadGridArrayX().Length<1)
			{
				listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
			}
			else
			{			
				listBox.AddItemSecondColum(mainMenuForm.ex.ReadCurrentGridX());
			}
			
			listBox.AddItem(mainMenuForm.allTextStrings.GPS_GridY);
			if (mainMenuForm.ex.ReadGridArrayY().Length<1)
			{
				listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
			}
			else
			{						
				listBox.AddItemSecondColum(mainMenuForm.ex.ReadCurrentGridY());
			}
			
			listBox.AddItem(mainMenuForm.allTextStrings.GPS_Geoide);
			if (mainMenuForm.ex.ReadGridArrayZ().Length<1)
			{
				listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
			}
			else
			{						
				listBox.AddItemSecondColum(mainMenuForm.ex.ReadCurrentGridZ());
			}

			listBox.AddItem(mainMenuForm.allTextStrings.GPS_Helmert);
			// "sNone" stored as the current Helmert name, or having no Helmert sets at all, is
			// shown as "none"; the XYZ row follows the same rule.
			if (mainMenuForm.ex.ReadCurrentHelmert()=="sNone"||mainMenuForm.ex.GetAllHelmertNames().Length<1)
			{
				listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
			}
			else
			{						
				listBox.AddItemSecondColum(mainMenuForm.ex.ReadCurrentHelmert());
			}

			listBox.AddItem(mainMenuForm.allTextStrings.GPS_XYZShift);
			if (mainMenuForm.ex.ReadCurrentXYZ()=="sNone"||mainMenuForm.ex.GetAllXYZNames().Length<1)
			{
				listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
			}
			else
			{						
				listBox.AddItemSecondColum(mainMenuForm.ex.ReadCurrentXYZ());
			}
		}

		private void DetailsButton_Pressed(object sender, System.EventArgs e)
		{
			// The form is disabled while the next form is created, so it cannot be pressed again.
			Enabled = false;
			bool bDisposeAndClose = true;
			ZalriViaForm newForm = new ZalriViaForm();
			switch (listBox.SelectedIndex)
			{
				case 0:
					newForm = new CountryForm(mainMenuForm,listBox.SelectedIndex,mainMenuForm.gpsInformation.positionSystemStruct);
					break;
				case 1:// projection:
					// When the projection is done in the receiver there is nothing to edit here,
					// so an error form is opened over this one, and this form stays open and is
					// re-enabled afterwards.
					if(UsefulBoolMethods.ProjectionToBeDoneInGPS(mainMenuForm.gpsInformation.positionSystemStruct))
					{
						bDisposeAndClose = false;
						newForm = new GeneralErrorForm(this,ErrorState.NMEAMUSTGIVELATLONG);
					}
					else
					{
						newForm = new PredefinedProjectionForm(mainMenuForm,listBox.SelectedIndex,false);
					}
				break;
				case 2:// geoide1:
					newForm = new GeoideFormGrid(mainMenuForm,GeoideFormGrid.TypeGrid.X);
				break;
				case 3: // geoide2:
					newForm = new GeoideFormGrid(mainMenuForm,GeoideFormGrid.TypeGrid.Y);
				break;
				case 4: //geoide3:
					newForm = new GeoideFormGrid(mainMenuForm,GeoideFormGrid.TypeGrid.Z);
				break;
				case 5://Helmert:
					newForm = new HelmertForm(mainMenuForm);
				break;
				case 6://XYZshift:
					newForm = new XYZForm(mainMenuForm);
				break;
			}
		
			// For an index outside 0 to 6 no case matches, and the plain ZalriViaForm created
			// above is what gets shown.
			newForm.Visible=true;
			newForm.Activate();		

			// Every path except the projection error closes this form after the next one is shown.
			if(bDisposeAndClose)
			{
				DisposeAndClose();
			}
			else
			{
				Enabled=true;	
			}
		}

		private void BackButton_Pressed(object sender, System.EventArgs e)
		{
			// The destination depends on whether this screen was reached from the GPS entry flow;
			// this form is disposed after navigation.
			UsefulGoToMethods.GoToRightFromLocalisationForm(mainMenuForm.bLocalisationFormEnteredFromEnterGPS,mainMenuForm);
			DisposeAndClose();
		}
		/// <summary>
		/// Pressed handlers are detached before the controls are disposed; the null checks allow
		/// closing even if AddControlsAndCreateObjects did not finish.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (BackButton!=null)
			{
				BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
			}
			if (DetailsButton!=null)
			{
				DetailsButton.Pressed -= new System.EventHandler(DetailsButton_Pressed);
			}

			if (PictureBox_ZalriViaForm!=null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (BackButton!=null)
			{
				BackButton.Dispose();
			}
			if (DetailsButton!=null)
			{
				DetailsButton.Dispose();
			}
			if (listBox!=null)
			{
				listBox.Dispose();
			}
			UseFulDisposeMethods.CloseAndDispose(this);
		}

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
			
			this.Name = " DutchLocalisationForm";
			Text =  " DutchLocalisationForm";

			this.ResumeLayout(false);

		}
		#endregion
		private enum calcTypeToGoTo
		{
			meter,
			arcsecond,
			deegres,
		}
	}

}
