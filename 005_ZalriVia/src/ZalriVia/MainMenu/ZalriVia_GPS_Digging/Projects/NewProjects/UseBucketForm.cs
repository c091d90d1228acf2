/*
 * This wizard step measures a coordinate with the excavator bucket. An UpdateExcavator set up for
 * bucket reference is driven by the serial port's sensor events. While the GPS circle centre is
 * found, each event redraws the screen with the current bucket coordinate; otherwise it cycles
 * four turn illustrations under a turn instruction. Next stores the bucket coordinate on the
 * shared project values and moves on, and Back moves back. The sensor handler and DisposeAndClose
 * share bFinishedDrawing and bTimeTCLose, so closing waits for an active draw to end and stops the
 * handler from subscribing again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.DrawingClasses;
using ZalriVia.Business.Kinematics;
using ZalriVia.GraphicClasses.VariousForms;


using CalriLio;
using ZalriVia.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.HelpClasses;
using TorlaLin.Forms.Sensor;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.Sensor.SerialPortIO;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
	internal class UseBucketForm : ProjectSetupForm
	{
		private System.ComponentModel.IContainer components;
		private PictureBoxButton BackButton;
		private PictureBoxButton NextButton;
		private Bitmap turnBitmap1, turnBitmap2, turnBitmap3, turnBitmap4;
		/// <summary>
		/// Set by DisposeAndClose. Once it is true, the sensor handler no longer subscribes itself
		/// again.
		/// </summary>
		private bool bTimeTCLose;
		private UpdateExcavator updateExcavator;
		/// <summary>
		/// Frame counter for the turn animation. It runs from 0 to 45 and then wraps.
		/// </summary>
		private int iTurnCounter;

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FirstPointTrenchBottomForm
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;

			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "FirstPointTrenchBottomForm";
			this.Text = "FirstPointTrenchBottomForm";
			this.ResumeLayout(false);

		}

		/// <summary>
		/// False while the sensor handler is drawing. It is volatile because DisposeAndClose reads
		/// it repeatedly in its wait loop while the handler writes it.
		/// </summary>
		volatile bool bFinishedDrawing = true;

		#region Constructor
		internal UseBucketForm(ZalriViaProjectsValues zalriViaProjectValuesIncoming)
		{


			InitializeComponent();
			mainMenuForm = zalriViaProjectValuesIncoming.mainMenuForm;

			zalriViaProjectsValues= zalriViaProjectValuesIncoming;



			// Built in bucket reference mode with the focus on the excavator rotation point. The
			// surface check is switched off before the controls are built.
			updateExcavator = new UpdateExcavator(mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm),
				FocusSetting.FocusExcavatorRotationPoint, Possible_Projects_OneDTwoD.PlaneDigging, mainMenuForm, enumReferenceMode.RefBucket);

			updateExcavator.bSkipSurfaceCheck = true;
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			// 
			// Window
			// 

			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			// The four turn bitmaps are loaded once here and disposed in DisposeAndClose.
			turnBitmap1 = UsefulBitmapMethods.GetPitchRollCallStep1(mainMenuForm);
			turnBitmap2 = ZalriVia.Presentation.Components.ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step2_399x280();
			turnBitmap3 = UsefulBitmapMethods.GetPitchRollCallStep3(mainMenuForm);
			turnBitmap4 = ZalriVia.Presentation.Components.ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step4_399x280();

			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

			Graphics_ZalriViaForm.DrawString(zalriViaProjectsValues.GetRightText(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
				new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
				SizeAndLocationClass.AdjustToScreenSize(new RectangleF(400f, 10f, 230f, mainMenuForm.graphicParameters.BucketCalibrationLabelHeight)));


			// Draws the initial screen shown before any sensor data has arrived.
			mainMenuForm.gmc.graphBitmapMet.DrawWholebackGroundPictureSeeThrough(PNGImageNamed.Move_Illustration_Position1_640x360(), Graphics_ZalriViaForm);



			BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);

			NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
			NextButton.Pressed += new EventHandler(NextButton_Pressed);
			// Subscribed last, after the bitmaps it draws have been loaded.
			mainMenuForm.serialPortSupervisor.NewSensorData +=
				new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
		}

		private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
		{
			// A sensor event that arrives while a draw is in progress is dropped, not queued.
			if (bFinishedDrawing)
			{
				bFinishedDrawing = false;
				try
				{


				if (mainMenuForm != null)
				{
					// The handler unsubscribes on entry and subscribes again only at the end, so
					// it stays detached once closing has begun.
					mainMenuForm.serialPortSupervisor.NewSensorData -=
							new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
				}



				if (mainMenuForm.gpsInformation.CircleCentreFound)
				{
					float LocalBoomAngle = 0; HeightOfBucket localHeightOfBucket = HeightOfBucket.BelowTarget;
					// Updates the excavator model from the sensors before the bucket coordinate is
					// read below.
					updateExcavator.EquateExcavator(ref LocalBoomAngle, ref localHeightOfBucket, true);

					mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);

					Graphics_ZalriViaForm.DrawString(zalriViaProjectsValues.GetRightText(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
						SizeAndLocationClass.AdjustToScreenSize(new RectangleF(400f, 10f, 230f, mainMenuForm.graphicParameters.BucketCalibrationLabelHeight)));


					mainMenuForm.gmc.graphBitmapMet.DrawWholebackGroundPictureSeeThrough(PNGImageNamed.Move_Illustration_Position1_640x360(), Graphics_ZalriViaForm);
					dVector3 BucketCoord =
						updateExcavator.GetRealBucketCoordinate(mainMenuForm.gpsInformation.GPS_Position_Vector3, 3);

					mainMenuForm.gmc.drawStringMet.DrawCoordinates(BucketCoord, Graphics_ZalriViaForm);

				}
				else
				{
					mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(Graphics_ZalriViaForm, false);
					System.Drawing.Imaging.ImageAttributes imageAttributes = new System.Drawing.Imaging.ImageAttributes();
					imageAttributes.SetColorKey(ColorDP.ZalriViaGrey, ColorDP.ZalriViaGrey);

					// Turn animation: counter values 0–4 show bitmap 1, 5–9 bitmap 2, 10–14 bitmap
					// 3 and 15–29 bitmap 4. Values 30–45 show only the cleared background with the
					// text. For example, the fifth event (counter 4) still shows bitmap 1, and the
					// sixth (counter 5) switches to bitmap 2.
					if (iTurnCounter < 5)
					{
						Graphics_ZalriViaForm.DrawImage(turnBitmap1, UsefulMathMethods.ScalePicture(new Rectangle(0, 0, mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), 0, 0, 399, 280), 0, 0, 399, 280, GraphicsUnit.Pixel, imageAttributes);
					}
					else if (iTurnCounter < 10)
					{
						Graphics_ZalriViaForm.DrawImage(turnBitmap2, UsefulMathMethods.ScalePicture(new Rectangle(0, 0, mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), 0, 0, 399, 280), 0, 0, 399, 280, GraphicsUnit.Pixel, imageAttributes);
					}
					else if (iTurnCounter < 15)
					{
						Graphics_ZalriViaForm.DrawImage(turnBitmap3, UsefulMathMethods.ScalePicture(new Rectangle(0, 0, mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), 0, 0, 399, 280), 0, 0, 399, 280, GraphicsUnit.Pixel, imageAttributes);
					}
					else if (iTurnCounter < 30)
					{
						Graphics_ZalriViaForm.DrawImage(turnBitmap4, UsefulMathMethods.ScalePicture(new Rectangle(0, 0, mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), 0, 0, 399, 280), 0, 0, 399, 280, GraphicsUnit.Pixel, imageAttributes);
					}

					iTurnCounter++;
					// When the counter reaches 46 it returns to 0, so one animation cycle lasts 46
					// sensor events.
					if (iTurnCounter > 45)
					{
						iTurnCounter = 0;
					}

					RectangleF turnLabelRect = SizeAndLocationClass.AdjustToScreenSize(new RectangleF(100f, 100, 500f, 500f), SizeAndLocationClass.AdjustMentType.NotLocation);
					Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_Turn, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f), new SolidBrush(ColorDP.ZalriViaWhite), turnLabelRect);
					PictureBox_ZalriViaForm.Refresh();

				}

				PictureBox_ZalriViaForm.Refresh();

				// Subscribes again only while the form is not closing.
				if (!bTimeTCLose)
				{
					mainMenuForm.serialPortSupervisor.NewSensorData +=
						new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
				}
				}
				finally
				{
					// Reset in finally, so an exception during drawing cannot leave
					// DisposeAndClose waiting forever.
					bFinishedDrawing = true;
				}
			}


		}

		private void NextButton_Pressed(object sender, EventArgs e)
		{
			// Without a found circle centre, pressing Next does nothing.
			if (mainMenuForm.gpsInformation.CircleCentreFound)
			{
				dVector3
				localCoord2 = new dVector3(updateExcavator.BucketPositionGPS.Z, updateExcavator.BucketPositionGPS.X, updateExcavator.BucketPositionGPS.Y); //GPS
				localCoord2 = dVector3.Add(localCoord2, mainMenuForm.ValueToSubtractFromEverything); //GPS

				// The coordinate that gets stored comes from GetRealBucketCoordinate with 5 as the
				// second argument.
				localCoord2 =
					updateExcavator.GetRealBucketCoordinate(mainMenuForm.gpsInformation.GPS_Position_Vector3, 5);

				zalriViaProjectsValues.TemporarySetRightValue(localCoord2);

				// Moves forward once the coordinate has been stored on the project values.
				zalriViaProjectsValues.GoToRightForm(this, true, false, "");

			}

		}
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			zalriViaProjectsValues.GoToRightForm(this, false, false, "");
		}


		public override void DisposeAndClose()
		{
			// Stops re-subscription first, then spins until any draw in progress finishes. This
			// keeps the bitmaps, picture box and UpdateExcavator from being disposed while the
			// handler is still using them.
			bTimeTCLose = true;
			do
			{
			} while (!bFinishedDrawing);

			if (BackButton != null)
			{
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			}
			if (NextButton != null)
			{
				NextButton.Pressed -= new EventHandler(NextButton_Pressed);
			}

			if (mainMenuForm != null)
			{
				// Removing a handler that is not attached has no effect in C#. This covers the
				// moment when the handler has detached itself during a draw.
				mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
			}

			if (mainMenuForm != null)
			{
				mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
			}

			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (NextButton != null)
			{
				NextButton.Dispose();
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}

			if (updateExcavator != null)
			{
				updateExcavator.Dispose();
			}
			turnBitmap1.Dispose();
			turnBitmap2.Dispose();
			turnBitmap3.Dispose();
			turnBitmap4.Dispose();


			UseFulDisposeMethods.CloseAndDispose(this);
		}
		#endregion
	}
}
