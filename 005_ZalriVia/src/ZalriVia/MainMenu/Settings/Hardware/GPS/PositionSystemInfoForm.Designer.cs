using System;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
	/// <summary>
	/// Form that shows live information from the position system.
	/// </summary>
	internal class PositionSystemInfoForm : ZalriViaForm
	{
		#region property and variables

		private System.ComponentModel.IContainer components;

		private ZalriVia.GraphicClasses.PictureBoxButton BackButton;

		private ZalriVia.GraphicClasses.PictureBoxButton NMEAButton;
		private ZalriVia.GraphicClasses.PictureBoxButton ZalriViaGPSInfoButton;
		private ZalriVia.GraphicClasses.PictureBoxButton BasecorrectionInfoButton;
		private PictureBoxButton logSBFButton;

		private ZalriVia.GraphicClasses.TwoColumnListBox listBox;

        private System.Windows.Forms.Timer windowsFormsTimer;

        private float fDeltaHeading;
  
		private bool bStopDrawing;
		private bool bFinishedDrawing = true;

		String sGreekCapitalDelta = Convert.ToChar(0x394).ToString();

		#endregion

		#region constructor, init, dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = " PositionSystemInfoForm";
			this.Text = " PositionSystemInfoForm";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Forms Contructor
		/// Call Initalize function
		/// </summary>
		/// <param name="mainMenuFormIncoming"></param>
		internal PositionSystemInfoForm(MainMenuForm mainMenuFormIncoming)
		{
			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;

			//Set that not in GPS Info anymore, this is because in future form does not have a back button and therefore it needs to know that it shouldn't have a back button
			mainMenuForm.bInGPSInfo = false;

			AddControlsAndCreateObjects();
		}


		/// <summary>
		/// Sets Standards for Windows and calls function.
		/// </summary>
		internal override void AddControlsAndCreateObjects()
		{
			#region Window Settings & Drawing Tracking

			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

			#endregion

			#region WidgetSetup

			///Setup Back Button with standard Settings
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);

			this.NMEAButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
				mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), CalriLio.PNGImageNamed.information1_128x128(), mainMenuForm.allTextStrings.GPS_NMEA);
			this.NMEAButton.Pressed += new EventHandler(NMEAButton_Pressed);

            this.logSBFButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1), CalriLio.PNGImageNamed.Log(), mainMenuForm.allTextStrings.String_Support);
            this.logSBFButton.Pressed += new EventHandler(logSBFButton_Pressed);
            logSBFButton.Visible = false;
            if (UsefulBoolMethods.IsZalriViaGNSS(mainMenuForm))
            {
                if (UsefulBoolMethods.IsSeptentrio(mainMenuForm.GnssController.rover))
                {
                    logSBFButton.Visible = true;
                }
            }

			this.ZalriViaGPSInfoButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
				mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 1), CalriLio.PNGImageNamed.modem_earth(), mainMenuForm.allTextStrings.Navigation_Hardware);
			this.ZalriViaGPSInfoButton.Pressed += new EventHandler(ZalriViaGPSInfoButton_Pressed);

			this.BasecorrectionInfoButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
				mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), CalriLio.PNGImageNamed.radio(), mainMenuForm.allTextStrings.GPS_CorrectionData);
			this.BasecorrectionInfoButton.Pressed += new EventHandler(BasecorrectionInfoButton_Pressed);

			//Only show zalrivia things when there is a zalrivia gps
			if (mainMenuForm.gpsInformation.positionSystemStruct.gpsBrand != GPSBrand.ZalriVia_GNSS)
			{
				this.ZalriViaGPSInfoButton.Visible = false;
				this.BasecorrectionInfoButton.Visible = false;
			}

			listBox = new TwoColumnListBox(this, mainMenuForm.gpsInformation.positionSystemStruct.Name + "(" + mainMenuForm.gmc.getStringsMethods.GetGPSBrandString(mainMenuForm.gpsInformation.positionSystemStruct.gpsBrand) + ")", "", mainMenuForm);

			switch (mainMenuForm.gpsInformation.typeOfPositionSystem)
			{
				case TypeOfPositionSystem.Single_GPS:
				{
					switch (mainMenuForm.gpsInformation.GetNMEA_Type)
					{
						case NMEA_Type.GGA_Local:
							{
								listBox.AddItem(mainMenuForm.allTextStrings.GPS_FixQuality);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_NumberOfSatellites);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(true));
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(true));
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
								listBox.AddItemSecondColum("");

							}
							break;
						case NMEA_Type.GGA:
							{
								listBox.AddItem(mainMenuForm.allTextStrings.GPS_FixQuality);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_NumberOfSatellites);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_Latitude);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_Longitude);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(true));
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(true));
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
								listBox.AddItemSecondColum("");

							}
							break;
						case NMEA_Type.LLQ:
						case NMEA_Type.PJK:
							{
								listBox.AddItem(mainMenuForm.allTextStrings.GPS_FixQuality);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_PositionQuality);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_NumberOfSatellites);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(true));
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(true));
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
								listBox.AddItemSecondColum("");

							}
							break;
						case NMEA_Type.ORP:
							{
								listBox.AddItem(mainMenuForm.allTextStrings.GPS_FixQuality);
								listBox.AddItemSecondColum("");

								listBox.AddItem("X (Northing)");
								listBox.AddItemSecondColum("");

								listBox.AddItem("Y (Easting)");
								listBox.AddItemSecondColum("");

								listBox.AddItem("Z (Height)");
								listBox.AddItemSecondColum("");

								listBox.AddItem("GDOP");
								listBox.AddItemSecondColum("");

								listBox.AddItem("Qual X");
								listBox.AddItemSecondColum("");

								listBox.AddItem("Qual Y");
								listBox.AddItemSecondColum("");

								listBox.AddItem("Qual " + mainMenuForm.allTextStrings.Digging_Height.ToLower());
								listBox.AddItemSecondColum("");

								listBox.AddItem(GetNumberOfGPSSatString());
								listBox.AddItemSecondColum("");

								listBox.AddItem(GetNumberOfGlonassSatString());
								listBox.AddItemSecondColum("");

							}
							break;
						case NMEA_Type.NP_and_MP:
							{
								listBox.AddItem(mainMenuForm.allTextStrings.GPS_FixQuality);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_NumberOfSatellites + " " + mainMenuForm.allTextStrings.GPS_GPS);
								listBox.AddItemSecondColum("");

								listBox.AddItem(GetNumberOfGlonassSatString());
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_Latitude);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_Longitude);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.Digging_Height);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_HorizontalPositionRMSerror);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_VerticalPositionRMSerror);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(true));
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(true));
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
								listBox.AddItemSecondColum("");


							}
							break;
					}
				}
				break;
				case TypeOfPositionSystem.Double_GPS:
				{
					switch (mainMenuForm.gpsInformation.GetNMEA_Type)
					{
						case NMEA_Type.NP_and_MP:
							{
								listBox.AddItem(mainMenuForm.allTextStrings.GPS_FixQuality);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(true));
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(true));
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_Geoide + " " + mainMenuForm.allTextStrings.Digging_Height.ToLower());
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.allTextStrings.GPS_NumberOfSatellites.ToLower());
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_Glonass + " " + mainMenuForm.allTextStrings.GPS_NumberOfSatellites.ToLower());
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_Latitude);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_Longitude);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.Projection_Ellipsoide + " " + mainMenuForm.allTextStrings.Digging_Height.ToLower());
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.Project_Heading + " " + mainMenuForm.allTextStrings.Sensor_Boom);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.Project_Heading + " " + mainMenuForm.allTextStrings.GPS_Antenna + " Aux");
								listBox.AddItemSecondColum("");

                                listBox.AddItem("Computation mode");
								listBox.AddItemSecondColum("");

                                listBox.AddItem("UTC time");
                                listBox.AddItemSecondColum("");

                                listBox.AddItem("Ref geodetic datum");
                                listBox.AddItemSecondColum("");

                                listBox.AddItem("Hor pos RMS error");
                                listBox.AddItemSecondColum("");

                                listBox.AddItem("Vert pos RMS error");
                                listBox.AddItemSecondColum("");

                                listBox.AddItem(sGreekCapitalDelta + " heading º");
                                listBox.AddItemSecondColum("");

							}
							break;
						case NMEA_Type.HRP_and_GGA:
						case NMEA_Type.HRP_and_LLQ:
							{
							
								listBox.AddItem(mainMenuForm.allTextStrings.GPS_NumberOfSatellites);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_FixQuality);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_HeadingQuality);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(true));
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(true));
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.Project_Heading + " " + mainMenuForm.allTextStrings.Sensor_Boom);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.Project_Heading + " " + mainMenuForm.allTextStrings.GPS_Antenna + " Aux");
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_Longitude);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_Latitude);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.Projection_Ellipsoide + " " + mainMenuForm.allTextStrings.Digging_Height.ToLower());
								listBox.AddItemSecondColum("");

							}
							break;
						case NMEA_Type.PJK_and_HDT:
							{
								
								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(true));
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(true));
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_FixQuality);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_PositionQuality);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_NumberOfSatellites);
								listBox.AddItemSecondColum("");


								listBox.AddItem(mainMenuForm.allTextStrings.Project_Heading + " " + mainMenuForm.allTextStrings.Sensor_Boom);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.Project_Heading + " " + mainMenuForm.allTextStrings.GPS_Antenna + " Aux");
								listBox.AddItemSecondColum("");


							}
							break;
						case NMEA_Type.HDT_and_GGA:
						case NMEA_Type.PTPSR_And_GGA:
							{
								
								listBox.AddItem(mainMenuForm.allTextStrings.GPS_FixQuality);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(true));
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(true));
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_Geoide + " " + mainMenuForm.allTextStrings.Digging_Height.ToLower());
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_NumberOfSatellites);
								listBox.AddItemSecondColum("");

								listBox.AddItem("HDOP");
								listBox.AddItemSecondColum("");


								listBox.AddItem(mainMenuForm.allTextStrings.GPS_Longitude);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.GPS_Latitude);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.Projection_Ellipsoide + " " + mainMenuForm.allTextStrings.Digging_Height.ToLower());
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.Project_Heading + " " + mainMenuForm.allTextStrings.Sensor_Boom);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.Project_Heading + " " + mainMenuForm.allTextStrings.GPS_Antenna + " Aux");
								listBox.AddItemSecondColum("");



							}
							break;
						default:
							{
								
								listBox.AddItem(mainMenuForm.allTextStrings.GPS_FixQuality);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(true));
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(true));
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.Digging_Height);
								listBox.AddItemSecondColum("");

								listBox.AddItem(GetNumberOfGPSSatString());
								listBox.AddItemSecondColum("");

								listBox.AddItem(GetNumberOfGlonassSatString());
								listBox.AddItemSecondColum("");


								listBox.AddItem(mainMenuForm.allTextStrings.Project_Heading + " " + mainMenuForm.allTextStrings.Sensor_Boom);
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.Project_Heading + " " + mainMenuForm.allTextStrings.GPS_Antenna + " Aux");
								listBox.AddItemSecondColum("");

								listBox.AddItem("Qual heading sec");
								listBox.AddItemSecondColum("");

								listBox.AddItem("GDOP Ant1");
								listBox.AddItemSecondColum("");


								listBox.AddItem("Qual X Ant1");
								listBox.AddItemSecondColum("");

								listBox.AddItem("Qual Y Ant1");
								listBox.AddItemSecondColum("");

								listBox.AddItem("Qual Z Ant1");
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(true) +  " Aux");
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(true) + " Aux");
								listBox.AddItemSecondColum("");

								listBox.AddItem(mainMenuForm.allTextStrings.Digging_Height);
								listBox.AddItemSecondColum("");

								listBox.AddItem("Qual X Aux");
								listBox.AddItemSecondColum("");

								listBox.AddItem("Qual Y Aux");
								listBox.AddItemSecondColum("");

								listBox.AddItem("Qual Z Aux");
								listBox.AddItemSecondColum("");

                                listBox.AddItem(sGreekCapitalDelta + " heading º");
                                listBox.AddItemSecondColum("");
                                
							}
							break;
					}
				}
				break;
			}

			#region logging

            if (UsefulBoolMethods.IsZalriViaGNSS(mainMenuForm))
            {
                listBox.AddItem(mainMenuForm.allTextStrings.GPS_NTRIP);
                listBox.AddItemSecondColum("");

            }

			listBox.DrawListBox();

			#endregion

            windowsFormsTimer = new System.Windows.Forms.Timer();

			this.windowsFormsTimer.Interval = 40;
			this.windowsFormsTimer.Enabled = true;
			this.windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
		
			#endregion

        }

        void logSBFButton_Pressed(object sender, EventArgs e)
        {
            MessageBoxDP mb = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.GNSS_SupportLogYesOrNo, MessageBoxDP.Buttons.YesAndNo);
            DialogResult dl = mb.ShowDialog();
            if (dl == DialogResult.Yes)
            {
                LogSBFForm newForm;
                newForm = new LogSBFForm(mainMenuForm);
                newForm.Activate();
                newForm.Visible = true;
                DisposeAndClose();
            }

        }

	
		#endregion
    
		/// <summary>
		/// Returns the label for the number of GLONASS satellites
		/// </summary>
		/// <returns></returns>
		private String GetNumberOfGlonassSatString()
		{
			return mainMenuForm.allTextStrings.GPS_NumberOfSatellites + " " + mainMenuForm.allTextStrings.GPS_Glonass;
		}

		/// <summary>
		/// Returns the label for the number of GPS satellites
		/// </summary>
		/// <returns></returns>
		private String GetNumberOfGPSSatString()
		{
			return mainMenuForm.allTextStrings.GPS_NumberOfSatellites + " " + mainMenuForm.allTextStrings.GPS_GPS;
		}

		/// <summary>
		/// Opens DigPiolt GPS Info Form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ZalriViaGPSInfoButton_Pressed(object sender, EventArgs e)
		{
	
			this.Enabled = false;
			ZalriViaGPSInfoForm zalriViaGPSInfoForm = new ZalriViaGPSInfoForm(this.mainMenuForm, this.mainMenuForm.gpsInformation.positionSystemStruct);
			zalriViaGPSInfoForm.Visible = true;
			zalriViaGPSInfoForm.Activate();
			this.DisposeAndClose();

		}

		/// <summary>
		/// Opens either RTCM or CMR Correction Form, depending on base settings
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BasecorrectionInfoButton_Pressed(object sender, EventArgs e)
		{
		
			this.Enabled = false;

			switch (mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.correctionSignal)
			{
				case CorrectionSignal.RTCM_V2_3:
				case CorrectionSignal.RTCM_V3:
					{
						ShowRTCMCorrectionsForm showRTCMCorrectionsForm = new ShowRTCMCorrectionsForm(this.mainMenuForm);
						showRTCMCorrectionsForm.Visible = true;
						showRTCMCorrectionsForm.Activate();
					}
					break;
				case CorrectionSignal.CMR:
				case CorrectionSignal.CMRpluss:
					{
						CMRShowCorrectionsForm cMRShowCorrectionsForm = new CMRShowCorrectionsForm(this.mainMenuForm);
						cMRShowCorrectionsForm.Visible = true;
						cMRShowCorrectionsForm.Activate();
					}
					break;
			}

			this.DisposeAndClose();
		}

        void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            if (bFinishedDrawing)
            {
                bFinishedDrawing = false;

                this.windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);

                switch (mainMenuForm.gpsInformation.typeOfPositionSystem)
                {
                    case TypeOfPositionSystem.Single_GPS:
                        {
                            switch (mainMenuForm.gpsInformation.GetNMEA_Type)
                            {
                                case NMEA_Type.GGA_Local:
                                    {
                                        listBox.ChangeItemSecondColumn(0, mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality));
                                        listBox.ChangeItemSecondColumn(1, mainMenuForm.gpsInformation.NumberOfSatellites.ToString());
                                        listBox.ChangeItemSecondColumn(2, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.X.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(3, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Y.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(4, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Z.ToString(), 3));
                                    }
                                    break;
                                case NMEA_Type.GGA:
                                    {
                                        listBox.ChangeItemSecondColumn(0, mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality));
                                        listBox.ChangeItemSecondColumn(1, mainMenuForm.gpsInformation.NumberOfSatellites.ToString());
                                        listBox.ChangeItemSecondColumn(2, mainMenuForm.gpsInformation.Latitude);
                                        listBox.ChangeItemSecondColumn(3, mainMenuForm.gpsInformation.Longitude);
                                        listBox.ChangeItemSecondColumn(4, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.X.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(5, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Y.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(6, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Z.ToString(), 3));
                                    }
                                    break;
                                case NMEA_Type.LLQ:
                                case NMEA_Type.PJK:
                                    {
                                        listBox.ChangeItemSecondColumn(0, mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality));
                                        listBox.ChangeItemSecondColumn(1, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.PositionQualityAnt1.ToString(), 3));


                                        listBox.ChangeItemSecondColumn(2, mainMenuForm.gpsInformation.NumberOfSatellites.ToString());
                                        listBox.ChangeItemSecondColumn(3, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.X.ToString(), 3));

                                        listBox.ChangeItemSecondColumn(4, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Y.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(5, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Z.ToString(), 3));
                                    }
                                    break;
                                case NMEA_Type.ORP:
                                    {
                                        listBox.ChangeItemSecondColumn(0, mainMenuForm.gpsInformation.ORPsolutionTypeFlagAnt1.ToString());
                                        listBox.ChangeItemSecondColumn(1, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.X.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(2, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Y.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(3, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Z.ToString(), 3));




                                        listBox.ChangeItemSecondColumn(8, mainMenuForm.gpsInformation.NumberOfSatellites_GPS.ToString());
                                        listBox.ChangeItemSecondColumn(9, mainMenuForm.gpsInformation.NumberOfSatellites_GLONASS.ToString());
                                        listBox.ChangeItemSecondColumn(4, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.GDOPAnt1.ToString(), 3));

                                        listBox.ChangeItemSecondColumn(5, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.QualityNorthingXAnt1.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(6, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.QualityEastingYAnt1.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(7, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.QualityHeightZAnt1.ToString(), 3));


                                    }
                                    break;
                                case NMEA_Type.NP_and_MP:
                                    {
                                        listBox.ChangeItemSecondColumn(0, mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality));
                                        listBox.ChangeItemSecondColumn(1, mainMenuForm.gpsInformation.NumberOfSatellites_GPS.ToString());
                                        listBox.ChangeItemSecondColumn(2, mainMenuForm.gpsInformation.NumberOfSatellites_GLONASS.ToString());

                                        listBox.ChangeItemSecondColumn(3, mainMenuForm.gpsInformation.Latitude);
                                        listBox.ChangeItemSecondColumn(4, mainMenuForm.gpsInformation.Longitude);
                                        listBox.ChangeItemSecondColumn(5, mainMenuForm.gpsInformation.Altitude);

                                        listBox.ChangeItemSecondColumn(6, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.HorizontalPosRMSerror.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(7, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.VerticalPosRMSerror.ToString(), 3));


                                        listBox.ChangeItemSecondColumn(8, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.X.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(9, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Y.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(10, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Z.ToString(), 3));



                                    }
                                    break;
                            }
                        }
                        break;
                    case TypeOfPositionSystem.Double_GPS:
                        {
                            switch (mainMenuForm.gpsInformation.GetNMEA_Type)
                            {
                                case NMEA_Type.NP_and_MP:
                                    {
                                        listBox.ChangeItemSecondColumn(0, mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality));
                                        listBox.ChangeItemSecondColumn(1, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.X.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(2, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Y.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(3, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Z.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(4, mainMenuForm.gpsInformation.NumberOfSatellites_GPS.ToString());
                                        listBox.ChangeItemSecondColumn(5, mainMenuForm.gpsInformation.NumberOfSatellites_GLONASS.ToString());
                                        listBox.ChangeItemSecondColumn(6, mainMenuForm.gpsInformation.Latitude);
                                        listBox.ChangeItemSecondColumn(7, mainMenuForm.gpsInformation.Longitude);
                                        listBox.ChangeItemSecondColumn(8, mainMenuForm.gpsInformation.Altitude);
                                        listBox.ChangeItemSecondColumn(9, Convert.ToString(mainMenuForm.gpsInformation.Direction * Convert.ToSingle(180 / Math.PI)));
                                        listBox.ChangeItemSecondColumn(10,mainMenuForm.gpsInformation.DirectionAntenna1toAntenna2.ToString());      
                                        listBox.ChangeItemSecondColumn(11, mainMenuForm.gpsInformation.PositionComputationIndicator);
										listBox.ChangeItemSecondColumn(12, mainMenuForm.gpsInformation.UTCtimeOfPosition);
										listBox.ChangeItemSecondColumn(13, mainMenuForm.gpsInformation.ReferenceGeodeticDatum);

										listBox.ChangeItemSecondColumn(14, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.HorizontalPosRMSerror.ToString(), 3));
										listBox.ChangeItemSecondColumn(15, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.VerticalPosRMSerror.ToString(), 3));

										fDeltaHeading = mainMenuForm.gpsInformation.DirectionAntenna1toAntenna2 - mainMenuForm.gpsInformation.Direction * Convert.ToSingle(180 / Math.PI);
										listBox.ChangeItemSecondColumn(16, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fDeltaHeading.ToString(), 3));

                                    }
                                    break;
                                case NMEA_Type.HRP_and_GGA:
                                case NMEA_Type.HRP_and_LLQ:
                                    {
                                        listBox.ChangeItemSecondColumn(0, mainMenuForm.gpsInformation.NumberOfSatellites.ToString());
                                        listBox.ChangeItemSecondColumn(1, mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality));


                                        listBox.ChangeItemSecondColumn(2, mainMenuForm.gpsInformation.QualityOfDirection.ToString());

                                        listBox.ChangeItemSecondColumn(3, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.X.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(4, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Y.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(5, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Z.ToString(), 3));



										listBox.ChangeItemSecondColumn(6, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Convert.ToString(mainMenuForm.gpsInformation.Direction * Convert.ToSingle(180 / Math.PI)),3));
										listBox.ChangeItemSecondColumn(7, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.DirectionAntenna1toAntenna2.ToString(),3));
										listBox.ChangeItemSecondColumn(8, TranslationsAndTransformations.ConvertDeegres_Minutstec.deegreminutesdecimalggaformat_radlongitude(mainMenuForm.gpsInformation.extractGPSInfoCOM1.dLongitude).ToString());
										listBox.ChangeItemSecondColumn(9, TranslationsAndTransformations.ConvertDeegres_Minutstec.deegreminutesdecimalggaformat_radlatitude(mainMenuForm.gpsInformation.extractGPSInfoCOM1.dLatitude).ToString());
										listBox.ChangeItemSecondColumn(10, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.extractGPSInfoCOM1.dEllipsoidalHeight.ToString(), 3));
                                    }
                                    break;
                                case NMEA_Type.PJK_and_HDT:
                                    {

										listBox.ChangeItemSecondColumn(0, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.X.ToString(), 3));
										listBox.ChangeItemSecondColumn(1, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Y.ToString(), 3));
										listBox.ChangeItemSecondColumn(2, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Z.ToString(), 3));

										listBox.ChangeItemSecondColumn(3, mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality));
                                        listBox.ChangeItemSecondColumn(4, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.PositionQualityAnt1.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(5, mainMenuForm.gpsInformation.NumberOfSatellites.ToString());


                                        listBox.ChangeItemSecondColumn(6, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Convert.ToString(mainMenuForm.gpsInformation.Direction * Convert.ToSingle(180 / Math.PI)), 3));
										listBox.ChangeItemSecondColumn(7, mainMenuForm.gpsInformation.DirectionAntenna1toAntenna2.ToString());

                                    }
                                    break;
                                case NMEA_Type.HDT_and_GGA:
                                case NMEA_Type.PTPSR_And_GGA:
                                    {

                                        listBox.ChangeItemSecondColumn(0, mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality));
                                        listBox.ChangeItemSecondColumn(1, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.X.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(2, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Y.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(3, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Z.ToString(), 3));

                                        listBox.ChangeItemSecondColumn(4, mainMenuForm.gpsInformation.NumberOfSatellites.ToString());
                                        listBox.ChangeItemSecondColumn(5, mainMenuForm.gpsInformation.extractGPSInfoCOM1.fHDOP.ToString());

                                        listBox.ChangeItemSecondColumn(6, TranslationsAndTransformations.ConvertDeegres_Minutstec.deegreminutesdecimalggaformat_radlongitude(mainMenuForm.gpsInformation.extractGPSInfoCOM1.dLongitude).ToString());
                                        listBox.ChangeItemSecondColumn(7, TranslationsAndTransformations.ConvertDeegres_Minutstec.deegreminutesdecimalggaformat_radlatitude(mainMenuForm.gpsInformation.extractGPSInfoCOM1.dLatitude).ToString());

                                        listBox.ChangeItemSecondColumn(8, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.extractGPSInfoCOM1.dEllipsoidalHeight.ToString(), 3));



                                        listBox.ChangeItemSecondColumn(9, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Convert.ToString(mainMenuForm.gpsInformation.Direction * Convert.ToSingle(180 / Math.PI)), 3));
                                        listBox.ChangeItemSecondColumn(10, mainMenuForm.gpsInformation.DirectionAntenna1toAntenna2.ToString());

                                    }
                                    break;
                                default:
                                    {
                                        listBox.ChangeItemSecondColumn(0, mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality));
                                        listBox.ChangeItemSecondColumn(1, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.X.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(2, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Y.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(3, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Z.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(4, mainMenuForm.gpsInformation.NumberOfSatellites_GPS.ToString());
                                        listBox.ChangeItemSecondColumn(5, mainMenuForm.gpsInformation.NumberOfSatellites_GLONASS.ToString());
                                        listBox.ChangeItemSecondColumn(6, Convert.ToString(mainMenuForm.gpsInformation.Direction * Convert.ToSingle(180 / Math.PI)));
                                        listBox.ChangeItemSecondColumn(7, mainMenuForm.gpsInformation.DirectionAntenna1toAntenna2.ToString());
                                        listBox.ChangeItemSecondColumn(8, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.QualityOfDirection.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(9, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.GDOPAnt1.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(10, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.QualityNorthingXAnt1.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(11, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.QualityEastingYAnt1.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(12, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.QualityHeightZAnt1.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(13, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_PositionAnt2.X.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(14, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_PositionAnt2.Y.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(15, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_PositionAnt2.Z.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(16, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.QualityNorthingXAnt2.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(17, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.QualityEastingYAnt2.ToString(), 3));
                                        listBox.ChangeItemSecondColumn(18, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.QualityHeightZAnt2.ToString(), 3));

										fDeltaHeading = mainMenuForm.gpsInformation.DirectionAntenna1toAntenna2 - mainMenuForm.gpsInformation.Direction * Convert.ToSingle(180 / Math.PI);
										listBox.ChangeItemSecondColumn(19, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fDeltaHeading.ToString(), 3));

                                    }
                                    break;

                            }
                        }
                        break;
                }

                /*Turn on and off, No Contact*/
                if (!mainMenuForm.gpsInformation.DataReceivedLastFiveSeconds())
                {
                    listBox.DrawNoContact = true;
                }
                else
                {
                    listBox.DrawNoContact = false;
                }

                #region Draw notification

				if (UsefulBoolMethods.IsZalriViaGNSS(mainMenuForm))
				{
					
					listBox.ChangeItemSecondColumn(listBox.NumberOfItems - 1, mainMenuForm.gmc.getStringsMethods.GetNtripStatus(mainMenuForm.GnssController.rover.NtripClientStatus));
					
            }

            listBox.DrawListBox();

				if (!bStopDrawing)
				{
					this.windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
            }
					
            bFinishedDrawing = true;

                #endregion
            }

        }

        /// <summary>
		/// Opens a NMEA Form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void NMEAButton_Pressed(object sender, EventArgs e)
		{
			//Go to NMEA Form
			ShowNMEAForm hnmea = new ShowNMEAForm(this.mainMenuForm);
			hnmea.Visible = true;
			hnmea.Activate();

			DisposeAndClose();
		}

		/// <summary>
		/// Goes back to PositionSystems Form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			//Set that not in GPS Info anymore
			mainMenuForm.bInGPSInfo = false;

			//Go to Selection Form
			PositionSystemsForm psf = new PositionSystemsForm(this.mainMenuForm);
			psf.Visible = true;
			psf.Activate();

			DisposeAndClose();
		}

		/// <summary>
		/// Disposes of resources and this forms close method is called
		/// </summary>
		internal override void DisposeAndClose()
		{
		this.bStopDrawing = true;

            if (windowsFormsTimer != null)
            {
                this.windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
            }
			this.windowsFormsTimer.Enabled = false;

		while(bFinishedDrawing != true)
		{

		}

            if (BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (NMEAButton != null)
            {
                this.NMEAButton.Pressed -= new EventHandler(NMEAButton_Pressed);
            }
            if (logSBFButton != null)
            {
                logSBFButton.Pressed -= new EventHandler(logSBFButton_Pressed);
            }
            if (ZalriViaGPSInfoButton != null)
            {
                this.ZalriViaGPSInfoButton.Pressed -= new EventHandler(ZalriViaGPSInfoButton_Pressed);
            }
            if (BasecorrectionInfoButton != null)
            {
                this.BasecorrectionInfoButton.Pressed -= new EventHandler(BasecorrectionInfoButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
			if (BackButton != null)
			{
				this.BackButton.Dispose();
			}
			if (NMEAButton != null)
			{
				this.NMEAButton.Dispose();
			}
            if (logSBFButton != null)
            {
                logSBFButton.Dispose();
            }
			if (ZalriViaGPSInfoButton != null)
            {
                this.ZalriViaGPSInfoButton.Dispose();
            }
            if (BasecorrectionInfoButton != null)
            {
                this.BasecorrectionInfoButton.Dispose();
            }
            if (listBox != null)
            {
                this.listBox.Dispose();
            }
            if (windowsFormsTimer != null)
            {
                this.windowsFormsTimer.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);

        }
	}
}
