/*
 * Compares, for each recorded pair, the excavator's computed bucket-tip position with a reference
 * coordinate and shows the differences as a paged wizard. On setup the pose records are read, the
 * bucket tip is solved per record through UpdateExcavator, and position, height, reach and
 * sideways errors are derived from a swing centre. The page counter drives both button visibility
 * and DrawScreen: page 1 plots tips and references around the screen centre, and each later page
 * lists one pair's errors. The shared arrays are filled once at setup and only read afterwards, by
 * drawing, export and the Back handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.DrawingClasses;
using ZalriVia.GraphicClasses;
using IxraVo.Vector;
using Microsoft.WindowsMobile.DirectX;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests
{
	class Bjorns_CompareCoordinatesForm : ZalriViaForm
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Text = "CoordinateSetsForm";
		}

		/// <summary>
		/// One-based page index; pages above 1 map to pair index iShowScreen - 2.
		/// </summary>
		private int iShowScreen = 1;
		private Point pMiddleOfScreen = new Point();
		/// <summary>
		/// Prefix for every difference label on the detail pages.
		/// </summary>
		private string sGreekCapitalDelta = Convert.ToChar(916).ToString();

		PictureBoxButton BackButton = null;
		PictureBoxButton ExportButton = null;
		private UpdateExcavator updateExcavator = null;
		InfoToStoreCoordinate ExcavatorInfo = null;
		InfoToStoreCoordinate ReferenceInfo = null;
		ExcavatorPositionStruct[] exPosStruct = null;
		/// <summary>
		/// Tip minus reference per pair; every array below has the same length, the smaller of the
		/// two coordinate counts.
		/// </summary>
		dVector3[] dPositionError = null;
		double[] dReachError = null;
		double[] dSideError = null;
		double[] dHeightError = null;
		dVector3[] dSwingCentre = null;
		/// <summary>
		/// Largest horizontal distance from a swing centre over all tips and references; it sets
		/// the plot scale.
		/// </summary>
		double dLongestDistanceFromSwingCenter = 0.0;
		dVector3[] dVectorsToSwingCentreExcavator = null;
		dVector3[] dVectorsToSwingCentreReference = null;

		Point pWhereToDraw = new Point();

		private PictureBoxButton NextButton = null;
		private PictureBoxButton WizardBackButton = null;
		/// <summary>
		/// One overview page plus one page per pair, so 3 pairs give 4 pages.
		/// </summary>
		int iNumberOfScreens = 0;

		double dMeterEqualsPixels = 0.0;

		dVector3[] dExcavatorPosition = null;
		private bool fromDigWarn;

		/// <summary>
		/// Stores the incoming data before AddControlsAndCreateObjects runs, because setup reads
		/// both coordinate sets and the main form at once.
		/// </summary>
		internal Bjorns_CompareCoordinatesForm(MainMenuForm mainMenuFormIncoming,
			InfoToStoreCoordinate excavatorInfoIncoming, InfoToStoreCoordinate referenceInfoIncoming, bool fromDigWarn):base()
		{
			InitializeComponent();
			this.fromDigWarn = fromDigWarn;
			mainMenuForm = mainMenuFormIncoming;
			ExcavatorInfo = excavatorInfoIncoming;
			ReferenceInfo = referenceInfoIncoming;
			AddControlsAndCreateObjects();
		}

		internal override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			// Must be read before CalculateExcavatorPosition, since SetAntennaBodyes takes antenna
			// 2's offset from this vector; roll, height and pitch values fill X, Y and Z in that
			// order.
			vOriginalAntenna2 = new Vector3(mainMenuForm.ex.ReadRollAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName),
											mainMenuForm.ex.ReadHeightAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName),
											mainMenuForm.ex.ReadPitchAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName));

			// Created before any pose is computed; CalculateExcavatorPosition feeds it angles and
			// reads the bucket tip back.
			updateExcavator = new UpdateExcavator(mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm), FocusSetting.FocusBucketTip,
				Possible_Projects_OneDTwoD.PlaneDigging,
				mainMenuForm, enumReferenceMode.RefBucket);

			updateExcavator.bSkipSurfaceCheck = true;
			// Must hold at least as many records as the shorter coordinate set, since each record
			// is indexed by pair.
			exPosStruct = mainMenuForm.ex.ReadExcavatorPositionStruct(ExcavatorInfo.sName);

			pMiddleOfScreen.X = (int)Math.Round((double)(mainMenuForm.ComputerScreenResolution.Width / 2.0), 0);
			pMiddleOfScreen.Y = (int)Math.Round((double)(mainMenuForm.ComputerScreenResolution.Height / 2.0), 0);

			// Only as many pairs as the shorter set are compared; any extra coordinates in the
			// longer set are ignored.
			int iIndex = ExcavatorInfo.dCoordinates.Length;
			if (iIndex > ReferenceInfo.dCoordinates.Length)
			{
				iIndex = ReferenceInfo.dCoordinates.Length;
			}

			dPositionError = new dVector3[iIndex];
			dExcavatorPosition = new dVector3[iIndex];
			updateExcavator.bSkipSurfaceCheck = true;
			CalculateExcavatorPosition(exPosStruct, ref dExcavatorPosition);

			dPositionError = new dVector3[iIndex];
			dSwingCentre = new dVector3[iIndex];
			dReachError = new double[iIndex];
			dSideError = new double[iIndex];
			dHeightError = new double[iIndex];
			dVectorsToSwingCentreExcavator = new dVector3[iIndex];
			dVectorsToSwingCentreReference = new dVector3[iIndex];

			for (int i = 0; i < dPositionError.Length; i++)
			{
				dPositionError[i] = dVector3.Subtract(dExcavatorPosition[i], ReferenceInfo.dCoordinates[i]);
				// Swing centre is the stored antenna position shifted by the offset from the
				// returned antenna position to the circle centre.
				dSwingCentre[i] = dVector3.Add(exPosStruct[i].vAntennaPos, dVector3.Subtract(exPosStruct[i].vCircleCentrePos, exPosStruct[i].vAntennaPos_ToReturn));
				dVectorsToSwingCentreExcavator[i] = dVector3.Subtract(dExcavatorPosition[i], dSwingCentre[i]);
				dVectorsToSwingCentreReference[i] = dVector3.Subtract(ReferenceInfo.dCoordinates[i], dSwingCentre[i]);
				// Z of the difference, so a positive value means the tip lies above the reference.
				dHeightError[i] = dPositionError[i].Z;
				// Difference of the horizontal distances of the tip and of the reference point from
				// the swing centre.
				dReachError[i] = dVectorsToSwingCentreExcavator[i].LengthXY() - dVectorsToSwingCentreReference[i].LengthXY();
				// Sideways error takes the swing centre and reference as the first two points and
				// the tip as the third.
				dSideError[i] = UsefulMathMethods.CalculateDistanceFromVector(dSwingCentre[i], ReferenceInfo.dCoordinates[i], dExcavatorPosition[i]);
				// Tracks the largest distance from either point so that both tips and references
				// fit on the plot.
				if (dVectorsToSwingCentreExcavator[i].LengthXY() > dLongestDistanceFromSwingCenter)
				{
					dLongestDistanceFromSwingCenter = dVectorsToSwingCentreExcavator[i].LengthXY();
				}
				if (dVector3.Subtract(ReferenceInfo.dCoordinates[i], dSwingCentre[i]).LengthXY() > dLongestDistanceFromSwingCenter)
				{
					dLongestDistanceFromSwingCenter = dVector3.Subtract(ReferenceInfo.dCoordinates[i], dSwingCentre[i]).LengthXY();
				}
			}
			// Fits the farthest point within half the screen height less 50 pixels; e.g. height
			// 480 and longest 19 m give 380 / 38 = 10 pixels per metre.
			dMeterEqualsPixels = (mainMenuForm.ComputerScreenResolution.Height - 100) / (dLongestDistanceFromSwingCenter * 2);

			iNumberOfScreens = 1 + dSideError.Length;

			NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
			NextButton.Pressed += new EventHandler(NextButton_Pressed);
			WizardBackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this, true);
			WizardBackButton.Pressed += new EventHandler(WizardBackButton_Pressed);
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);

			// Buttons must exist before this call because it sets their visibility.
			VisibleButtons();

			// The first page is drawn during setup; the Export button is added after that.
			DrawScreen();

			ExportButton = mainMenuForm.gmc.buttonMet.GetExportButton(mainMenuForm, this, 2);
			ExportButton.Pressed += new EventHandler(ExportButton_Pressed);
		}

		/// <summary>
		/// Writes the reference coordinates, computed tips and errors to the detected USB drive, or
		/// shows an error form if none is attached.
		/// </summary>
		private void ExportButton_Pressed(object sender, EventArgs e)
		{
			bool bUSBStickAvailible = false;
			string sPath = "";
			// On success sPath holds the drive path used by the protocol writer.
			bUSBStickAvailible = BribeNia.PathsNeededForStartup.IsUSBHardDiskAttached(ref sPath);

			if (!bUSBStickAvailible)
			{
				new GeneralErrorForm(this, ErrorState.NoUSBAttached) { Visible = true }.Activate();
			}
			else
			{
				UseFulIOMethods.WriteVerificationProtocol(mainMenuForm.ex.GetCurrentExcavatorName,
					ReferenceInfo.dCoordinates, dExcavatorPosition, dPositionError, sPath, mainMenuForm);
				new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.String_Result,
					mainMenuForm.allTextStrings.GPS_OnUSB) { Visible = true }.Activate();
			}
		}

		/// <summary>
		/// The first-page test comes first, so with a single page Next stays shown and Back hidden.
		/// </summary>
		private void VisibleButtons()
		{
			if (iShowScreen == 1)
			{
				WizardBackButton.Visible = false;
				NextButton.Visible = true;
			}
			else if (iShowScreen == iNumberOfScreens)
			{
				NextButton.Visible = false;
				WizardBackButton.Visible = true;
			}
			else
			{
				NextButton.Visible = true;
				WizardBackButton.Visible = true;
			}
		}

		/// <summary>
		/// The form is disabled while the page counter drops and the page is redrawn, so no input
		/// lands mid-redraw.
		/// </summary>
		private void WizardBackButton_Pressed(object sender, EventArgs e)
		{
			Enabled = false;
			iShowScreen--;
			VisibleButtons();
			DrawScreen();
			Enabled = true;
		}

		private void DrawScreen()
		{
			// The background is redrawn first so the previous page's content is covered.
			mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
			mainMenuForm.gmc.drawStringMet.DrawWizardNumber(Convert.ToString(iShowScreen) + "/" + iNumberOfScreens.ToString(), Graphics_ZalriViaForm);

			switch (iShowScreen)
			{
				case 1:
					// The yellow dot at the screen centre stands for the swing centre; every point
					// is drawn relative to it.
					Graphics_ZalriViaForm.FillEllipse(new SolidBrush(Color.Yellow), pMiddleOfScreen.X - 4, pMiddleOfScreen.Y - 4, 8, 8);

					for (int i = 0; i < dVectorsToSwingCentreExcavator.Length; i++)
					{
						// Y of the vector runs to the right and X runs upward (hence the
						// subtraction); the 4-pixel shift centres the 8-pixel dot.
						pWhereToDraw.X = pMiddleOfScreen.X + (int)Math.Round((double)(dVectorsToSwingCentreExcavator[i].Y * dMeterEqualsPixels), 0) - 4;
						pWhereToDraw.Y = pMiddleOfScreen.Y - (int)Math.Round((double)(dVectorsToSwingCentreExcavator[i].X * dMeterEqualsPixels), 0) - 4;
						Graphics_ZalriViaForm.FillEllipse(new SolidBrush(Color.Yellow), pWhereToDraw.X, pWhereToDraw.Y, 8, 8);
						// Pair numbers start at 1 and sit just below and right of each dot; tips
						// are yellow, references white.
						Graphics_ZalriViaForm.DrawString(Convert.ToString(i + 1), FontClass.Font_Regular_14f, new SolidBrush(Color.Yellow), pWhereToDraw.X + 6, pWhereToDraw.Y + 6);

						pWhereToDraw.X = pMiddleOfScreen.X + (int)Math.Round((double)(dVectorsToSwingCentreReference[i].Y * dMeterEqualsPixels), 0) - 4;
						pWhereToDraw.Y = pMiddleOfScreen.Y - (int)Math.Round((double)(dVectorsToSwingCentreReference[i].X * dMeterEqualsPixels), 0) - 4;
						Graphics_ZalriViaForm.FillEllipse(new SolidBrush(Color.White), pWhereToDraw.X, pWhereToDraw.Y, 8, 8);
						Graphics_ZalriViaForm.DrawString(Convert.ToString(i + 1), FontClass.Font_Regular_14f, new SolidBrush(Color.White), pWhereToDraw.X + 6, pWhereToDraw.Y + 6);
					}
					break;
				default:
					int iY = 0;
					// Page 2 shows pair 0, labelled 1 in the heading.
					int iWhichProjectCoordinate = iShowScreen - 2;
					mainMenuForm.gmc.drawStringMet.DrawHeadingStatus((mainMenuForm.allTextStrings.Project_Coordinate + " " + Convert.ToString(iWhichProjectCoordinate + 1)), Graphics_ZalriViaForm);
					// For countries that swap axes, the X-labelled line shows the Y difference and
					// the Y-labelled line the X difference.
					if (UsefulBoolMethods.SwapCoordinatesXY(mainMenuForm.ex.ReadCountry()))
					{
						mainMenuForm.gmc.drawStringMet.DrawStatusLine(sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round((double)(dPositionError[iWhichProjectCoordinate].Y), 3).ToString(), 3), ref iY, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
						mainMenuForm.gmc.drawStringMet.DrawStatusLine(sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round((double)(dPositionError[iWhichProjectCoordinate].X), 3).ToString(), 3), ref iY, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
					}
					else
					{
						mainMenuForm.gmc.drawStringMet.DrawStatusLine(sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round((double)(dPositionError[iWhichProjectCoordinate].X), 3).ToString(), 3), ref iY, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
						mainMenuForm.gmc.drawStringMet.DrawStatusLine(sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round((double)(dPositionError[iWhichProjectCoordinate].Y), 3).ToString(), 3), ref iY, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);

					}
					mainMenuForm.gmc.drawStringMet.DrawStatusLine(sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round((double)(dPositionError[iWhichProjectCoordinate].Z), 3).ToString(), 3), ref iY, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);

					// Ground error is the horizontal length of the difference vector; every value
					// is rounded to three decimals.
					mainMenuForm.gmc.drawStringMet.DrawStatusLine(sGreekCapitalDelta + mainMenuForm.allTextStrings.GPS_Ground, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round((double)(dPositionError[iWhichProjectCoordinate].LengthXY()), 3).ToString(), 3), ref iY, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
					mainMenuForm.gmc.drawStringMet.DrawStatusLine(sGreekCapitalDelta + mainMenuForm.allTextStrings.GPS_Reach, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round((double)(dReachError[iWhichProjectCoordinate]), 3).ToString(), 3), ref iY, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
					mainMenuForm.gmc.drawStringMet.DrawStatusLine(sGreekCapitalDelta + mainMenuForm.allTextStrings.Sensor_Sideways, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round((double)(dSideError[iWhichProjectCoordinate]), 3).ToString(), 3), ref iY, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
					break;
			}
			// The finished bitmap is handed to the picture box and refreshed so the page appears.
			PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
			PictureBox_ZalriViaForm.Refresh();
		}

		/// <summary>
		/// The handler is detached while the page advances and redraws, then attached again, and
		/// the form stays disabled for that span.
		/// </summary>
		private void NextButton_Pressed(object sender, EventArgs e)
		{
			Enabled = false;
			NextButton.Pressed -= NextButton_Pressed;
			iShowScreen++;
			VisibleButtons();
			DrawScreen();
			NextButton.Pressed += new EventHandler(NextButton_Pressed);
			Enabled = true;
		}

		/// <summary>
		/// Handlers are removed before the buttons are disposed, then the UpdateExcavator instance,
		/// with the form itself closed last.
		/// </summary>
		internal override void DisposeAndClose()
		{
			NextButton.Pressed -= NextButton_Pressed;
			WizardBackButton.Pressed -= WizardBackButton_Pressed;

			BackButton.Pressed -= BackButton_Pressed;
			ExportButton.Pressed -= ExportButton_Pressed;

			UseFulDisposeMethods.Dispose(WizardBackButton);
			UseFulDisposeMethods.Dispose(NextButton);
			UseFulDisposeMethods.Dispose(BackButton);
			UseFulDisposeMethods.Dispose(ExportButton);

			UseFulDisposeMethods.Dispose(updateExcavator);
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// The error-information form is opened with this form's names and errors before this form
		/// is disposed, since those values are read from its fields.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			new ShowErrorInfoForm(mainMenuForm, ExcavatorInfo.sName, ReferenceInfo.sName, fromDigWarn, dPositionError) { Visible = true }.Activate();

			DisposeAndClose();
		}

		/// <summary>
		/// Solves the bucket tip for each pair in turn: the compass angle is set from the antenna
		/// setup, the excavator model is run, and the tip offset is added to the antenna position.
		/// </summary>
		private void CalculateExcavatorPosition(ExcavatorPositionStruct[] AnglesToCheck, ref dVector3[] vErrorArray)
		{
			for (int i = 0; i < vErrorArray.Length; i++)
			{
				// The offset starts at zero, so by default headings pass through unchanged.
				AnglesToCheck[i].fHeading_Antenna2 = AnglesToCheck[i].fHeading_Antenna2 + valueToAdd;
				float zHeightRetrieved = 0.0f;
				HeightOfBucket heightOfBucketRetrieved = HeightOfBucket.BelowTarget;

				switch (mainMenuForm.gpsInformation.typeOfPositionSystem)
				{
					case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Single_GPS:
						// Works on a local copy of the antenna-to-swing-centre vector with its Y
						// cleared, rotated by the negated pitch and roll.
						Vector3 vBooom_Ant1 = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS;
						vBooom_Ant1.Y = 0.0f;
						vBooom_Ant1.TransformCoordinate(Matrix.RotationYawPitchRoll(0.0f, -AnglesToCheck[i].angleStruct.fPitchAngle, -AnglesToCheck[i].angleStruct.fRollAngle));

						// Compass angle is the one-antenna heading less the bearing of antenna 1
						// seen from the swing centre, atan(X / Z) in radians.
						AnglesToCheck[i].angleStruct.fCompassAngle = AnglesToCheck[i].fHeadingOneAntenna - (float)Math.Atan(vBooom_Ant1.X / vBooom_Ant1.Z);
						break;
					case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS:
						// The body vector is rebuilt before SetHeadingBoomIfToAntenna, because
						// that method rotates the shared field in place and would otherwise rotate
						// an already rotated vector.
						SetAntennaBodyes();
						SetHeadingBoomIfToAntenna(AnglesToCheck, i);
						// Reads the boom heading just written into exPosStruct, which is the same
						// array passed in as AnglesToCheck.
						AnglesToCheck[i].angleStruct.fCompassAngle = exPosStruct[i].fHeading_Boom;
						break;
				}
				// Angles must be set before EquateExcavator, whose result is read from
				// vPartOfBucketTipInUse just after.
				updateExcavator.AS = AnglesToCheck[i].angleStruct;
				updateExcavator.EquateExcavator(ref zHeightRetrieved, ref heightOfBucketRetrieved, false);

				// Tip components are remapped: model Z adds to X, model X to Y and model Y to Z.
				vErrorArray[i].X = AnglesToCheck[i].vAntennaPos.X + updateExcavator.vPartOfBucketTipInUse.Z;
				vErrorArray[i].Y = AnglesToCheck[i].vAntennaPos.Y + updateExcavator.vPartOfBucketTipInUse.X;
				vErrorArray[i].Z = AnglesToCheck[i].vAntennaPos.Z + updateExcavator.vPartOfBucketTipInUse.Y;
			}
		}

		/// <summary>
		/// This is the way antenna2 can be placed after it's position / yAw / Pitch Roll is calculated by Inclinometry.
		/// WATCH OUT: ANGLES SPANS FROM -PI TO PI
		/// </summary>
		private void SetHeadingBoomIfToAntenna(ExcavatorPositionStruct[] AnglesToCheck, int iIncoming)
		{
			// Acts only when the position-system struct also reports two antennas.
			if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS)
			{
				vBody_Ant1Ant2.TransformCoordinate(Matrix.RotationYawPitchRoll(0.0f, AnglesToCheck[iIncoming].angleStruct.fPitchAngle, -AnglesToCheck[iIncoming].angleStruct.fRollAngle));

				float Tester = UsefulMathMethods.DirectionAngleGarvivan(vBody_Ant1Ant2);

				// Antenna 2's heading is in degrees and converted to radians before subtracting
				// the body-vector bearing; a negative result is wrapped by 2π, e.g. 10° = 0.1745
				// less 0.5 gives -0.3255, wrapped to 5.9577.
				if ((exPosStruct[iIncoming].fHeading_Antenna2 * Convert.ToSingle(Math.PI / 180)) - Tester < 0)
				{
					exPosStruct[iIncoming].fHeading_Boom = Convert.ToSingle(2 * Math.PI) + (exPosStruct[iIncoming].fHeading_Antenna2 * Convert.ToSingle(Math.PI / 180)) - Tester;
				}
				else
				{
					exPosStruct[iIncoming].fHeading_Boom = (exPosStruct[iIncoming].fHeading_Antenna2 * Convert.ToSingle(Math.PI / 180)) - Tester;
				}
			}
		}

		/// <summary>
		/// Builds the vector from antenna 1 to antenna 2 in the machine body: antenna 1's X and Y
		/// are negated from its swing-centre offset, and Z differences run antenna 1 minus antenna
		/// 2.
		/// </summary>
		private void SetAntennaBodyes()
		{
			float AntX_1 = -updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X;
			float AntY_1 = -updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y;
			float AntZ_1 = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z;
			float AntX_2 = vOriginalAntenna2.X;
			float AntY_2 = vOriginalAntenna2.Y;
			float AntZ_2 = vOriginalAntenna2.Z;
			// When the antennas lie on opposite X sides the X difference always comes out
			// negative: 0.5 and -0.3 give -0.8, and -0.5 and 0.3 also give -0.8; same-side pairs
			// use antenna 2 minus antenna 1.
			if (AntX_1 > 0 && AntX_2 < 0)
			{
				vBody_Ant1Ant2 = new Vector3(AntX_2 - AntX_1, AntY_2 - AntY_1, AntZ_1 - AntZ_2);
			}
			else if (AntX_2 > 0 && AntX_1 < 0)
			{
				vBody_Ant1Ant2 = new Vector3(AntX_1 - AntX_2, AntY_2 - AntY_1, AntZ_1 - AntZ_2);
			}
			else
			{
				vBody_Ant1Ant2 = new Vector3(AntX_2 - AntX_1, AntY_2 - AntY_1, AntZ_1 - AntZ_2);
			}
		}
		Vector3 vOriginalAntenna2 = new Vector3();
		/// <summary>
		/// Shared by SetAntennaBodyes, which rebuilds it, and SetHeadingBoomIfToAntenna, which
		/// rotates it.
		/// </summary>
		Vector3 vBody_Ant1Ant2 = new Vector3();
		/// <summary>
		/// Added to every pair's antenna-2 heading before its pose is computed.
		/// </summary>
		float valueToAdd = 0;
	}
}
