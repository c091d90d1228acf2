/*
 * Builds two documentation records for stored points: one for automatic points and one for normal
 * points. Their values come from project settings, live GPS data and the excavator. The same code
 * sends the current position to the Cyrerex client and draws a project-status panel and a framed
 * store-point message. setDocumentationStruct rebuilds both records from scratch.
 * SetDocStructWhenAuto later overwrites only the live GPS fields, the bucket position and the
 * timestamp of the existing auto record, so its code, machine, bucket and project fields are
 * whatever the last setDocumentationStruct left. Every value is read through mainMenuForm, and the
 * status panel lines share one ref line counter.
 */
using System;
using System.Drawing;

namespace ZalriVia.DrawingClasses
{
	public partial class DrawImageClass
	{




		/// <summary>
		/// Read only by SetDocStructWhenAuto, which copies it into the auto record's dBucketPos, so
		/// it must hold the wanted bucket position before that call.
		/// </summary>
		private Business.Kinematics.dVector3 dBucketCoordinate;

		/// <summary>
		/// Rebuilt by SetAutDoc with fixed values: code "Auto", empty calculation code, remark and
		/// category, line number 0 and type AutoPoint. Its live fields are refreshed by
		/// SetDocStructWhenAuto.
		/// </summary>
		private ZalriVia.DocumentationStruct docStructWhenAuto;

		/// <summary>
		/// Rebuilt by SetRegularDocStruct from the project's current documentation entry, so it
		/// follows whatever is selected in project settings at that moment.
		/// </summary>
		private ZalriVia.DocumentationStruct docStructWhenNormal;









		/// <summary>
		/// Source of every GPS, project-settings, excavator, text and localization value used here.
		/// Each method dereferences it on its first line, so it must be set before any of them
		/// runs.
		/// </summary>
		private TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm;

		/// <summary>
		/// Both record builders reload this first, so the per-documentation reads in
		/// SetRegularDocStruct all use the same key. DrawProjectInfo does not use it; it shows
		/// gpsGetInfo.sCurrentDocumentation instead.
		/// </summary>
		private string sCurrentDocumentation;




		/// <summary>
		/// Copies the three components one by one, giving a snapshot of the current centre value;
		/// later changes to vCentreOfSphere do not show here until this is called again.
		/// </summary>
		public void SetGPSPositionStoredTwoAntennas()
		{
			vGPSPositionStoredTwoAntennas.X = mainMenuForm.gpsInformation.vCentreOfSphere.X;
			vGPSPositionStoredTwoAntennas.Y = mainMenuForm.gpsInformation.vCentreOfSphere.Y;
			vGPSPositionStoredTwoAntennas.Z = mainMenuForm.gpsInformation.vCentreOfSphere.Z;
		}

		private void UpdateCyrerexStatus()
		{
			// Latitude and longitude are multiplied by UseFul_Constants.rad2deg before being
			// handed over, while height comes unconverted from the COM1 extraction. The timestamp
			// is UTC, unlike the local DateTime.Now stamped on auto records.
			Cyrerex.CyrerexClient.SetVariables(mainMenuForm.gpsInformation.dLatitude * UseFul_Constants.rad2deg, mainMenuForm.gpsInformation.dLongitude * UseFul_Constants.rad2deg, mainMenuForm.gpsInformation.extractGPSInfoCOM1.dEllipsoidalHeight, DateTime.Now.ToUniversalTime(), string.Empty, mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
		}

		/// <summary>
		/// Fills the record used for automatically stored points. Fields not set here, such as
		/// dBucketPos, dateTimePointStored, GPS_FixQuality, Heading and HeadingQuality, stay at
		/// their defaults until SetDocStructWhenAuto runs.
		/// </summary>
		private void SetAutDoc()
		{
			// Reloaded even though the auto record does not use it, so after
			// setDocumentationStruct the field holds the value read here.
			sCurrentDocumentation = mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
			// Resetting to default first means no value from an earlier build survives in a field
			// this method does not assign.
			docStructWhenAuto = default(ZalriVia.DocumentationStruct);
			docStructWhenAuto.sCode = "Auto";
			docStructWhenAuto.sCalculationCode = string.Empty;
			docStructWhenAuto.sRemark = string.Empty;
			docStructWhenAuto.Category = string.Empty;
			docStructWhenAuto.sTypeOfNmea = mainMenuForm.gmc.getStringsMethods.GetNMEAString(mainMenuForm.gpsInformation.GetNmeaFormat);
			docStructWhenAuto.sMachineUsed = mainMenuForm.ex.GetCurrentExcavatorName;
			docStructWhenAuto.sBucketUsed = mainMenuForm.ex.ReadCurrentBucket();
			// The record is passed by ref, so this call can write into it. Fields assigned after
			// it (position, satellites, type, DOP, height and others) overwrite anything it set
			// for those same fields.
			Forms.Digging.DiggingForm3D.AddLocalizationMetadata(mainMenuForm, ref docStructWhenAuto);
			docStructWhenAuto.Longitude = mainMenuForm.gpsInformation.Longitude;
			docStructWhenAuto.Latitude = mainMenuForm.gpsInformation.Latitude;
			docStructWhenAuto.NumberOfSatellites = mainMenuForm.gpsInformation.NumberOfSatellites;
			// The type is fixed to AutoPoint and the line number to 0 rather than read from
			// settings as in the normal record.
			docStructWhenAuto.TypeOfDocumentation = ClassDefinitions.CodeListClass.TypeOfDocumentation.AutoPoint;
			docStructWhenAuto.LineNumber = 0;
			// The DOP slot takes the horizontal value from the COM1 extraction.
			docStructWhenAuto.Dop = mainMenuForm.gpsInformation.extractGPSInfoCOM1.fHDOP;
			// Height is stored as text produced by ToString(), not as a number.
			docStructWhenAuto.EllipsoidalHeight = mainMenuForm.gpsInformation.HeightAboveWGS84.ToString();
			docStructWhenAuto.TimeSinceLastCorrection = mainMenuForm.gpsInformation.TimeInSecondsSinceLastDGPSUpdate;
			docStructWhenAuto.ElevationMask = mainMenuForm.gpsInformation.positionSystemStruct.iElevationMask;
			docStructWhenAuto.ProjectName = mainMenuForm.zalriViaProjectSettingsIO.CurrentProject;
		}

		/// <summary>
		/// Builds the record for normally stored points. The documentation name is read first
		/// because code, calculation code, remark, type and line number are all looked up by
		/// project plus that name. Category is looked up by project alone as the last used one.
		/// </summary>
		private void SetRegularDocStruct()
		{
			sCurrentDocumentation = mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
			// Reset to default so no earlier value lingers in an unassigned field.
			docStructWhenNormal = default(ZalriVia.DocumentationStruct);
			docStructWhenNormal.sCode = mainMenuForm.zalriViaProjectSettingsIO.ReadDocumentationCode(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, sCurrentDocumentation);
			docStructWhenNormal.Category = mainMenuForm.zalriViaProjectSettingsIO.ReadLastCategory(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
			docStructWhenNormal.sCalculationCode = mainMenuForm.zalriViaProjectSettingsIO.ReadDocumentationCalculationCode(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, sCurrentDocumentation);
			docStructWhenNormal.sRemark = mainMenuForm.zalriViaProjectSettingsIO.ReadDocumentationRemark(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, sCurrentDocumentation);
			docStructWhenNormal.sTypeOfNmea = mainMenuForm.gmc.getStringsMethods.GetNMEAString(mainMenuForm.gpsInformation.GetNmeaFormat);
			docStructWhenNormal.sMachineUsed = mainMenuForm.ex.GetCurrentExcavatorName;
			docStructWhenNormal.sBucketUsed = mainMenuForm.ex.ReadCurrentBucket();
			// Passed by ref and called before the GPS fields, so the later assignments win over
			// any of the same fields it writes.
			Forms.Digging.DiggingForm3D.AddLocalizationMetadata(mainMenuForm, ref docStructWhenNormal);
			docStructWhenNormal.Longitude = mainMenuForm.gpsInformation.Longitude;
			docStructWhenNormal.Latitude = mainMenuForm.gpsInformation.Latitude;
			docStructWhenNormal.NumberOfSatellites = mainMenuForm.gpsInformation.NumberOfSatellites;
			// The stored value is cast to the enum; a C# enum cast does not check range, so a
			// number with no matching member is kept as is.
			docStructWhenNormal.TypeOfDocumentation = (ClassDefinitions.CodeListClass.TypeOfDocumentation)mainMenuForm.zalriViaProjectSettingsIO.ReadTypeOfDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, sCurrentDocumentation);
			docStructWhenNormal.LineNumber = mainMenuForm.zalriViaProjectSettingsIO.ReadLineNumberDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, sCurrentDocumentation);
			docStructWhenNormal.Dop = mainMenuForm.gpsInformation.extractGPSInfoCOM1.fHDOP;
			docStructWhenNormal.EllipsoidalHeight = mainMenuForm.gpsInformation.HeightAboveWGS84.ToString();
			docStructWhenNormal.TimeSinceLastCorrection = mainMenuForm.gpsInformation.TimeInSecondsSinceLastDGPSUpdate;
			docStructWhenNormal.ElevationMask = mainMenuForm.gpsInformation.positionSystemStruct.iElevationMask;
			docStructWhenNormal.ProjectName = mainMenuForm.zalriViaProjectSettingsIO.CurrentProject;
		}

		/// <summary>
		/// Normal record first, then auto. Both reload sCurrentDocumentation, so the field ends
		/// with the value SetAutDoc read.
		/// </summary>
		public void setDocumentationStruct()
		{
			SetRegularDocStruct();
			SetAutDoc();
		}

		/// <summary>
		/// Updates the auto record in place just before a point is stored. It leaves code, remark,
		/// category, machine, bucket, project, type and line number untouched. Without a prior
		/// setDocumentationStruct those stay at their default values.
		/// </summary>
		public void SetDocStructWhenAuto()
		{
			docStructWhenAuto.Longitude = mainMenuForm.gpsInformation.Longitude;
			docStructWhenAuto.Latitude = mainMenuForm.gpsInformation.Latitude;
			docStructWhenAuto.NumberOfSatellites = mainMenuForm.gpsInformation.NumberOfSatellites;
			docStructWhenAuto.Dop = mainMenuForm.gpsInformation.extractGPSInfoCOM1.fHDOP;
			docStructWhenAuto.EllipsoidalHeight = mainMenuForm.gpsInformation.HeightAboveWGS84.ToString();
			docStructWhenAuto.TimeSinceLastCorrection = mainMenuForm.gpsInformation.TimeInSecondsSinceLastDGPSUpdate;
			docStructWhenAuto.ElevationMask = mainMenuForm.gpsInformation.positionSystemStruct.iElevationMask;
			// Takes whatever dBucketCoordinate holds now; this method does not compute it.
			docStructWhenAuto.dBucketPos = dBucketCoordinate;
			// Local time, while UpdateCyrerexStatus sends UTC.
			docStructWhenAuto.dateTimePointStored = DateTime.Now;
			docStructWhenAuto.GPS_FixQuality = mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality);
			docStructWhenAuto.Heading = mainMenuForm.gpsInformation.DirectionAntenna1toAntenna2;
			docStructWhenAuto.HeadingQuality = mainMenuForm.gpsInformation.extractGPSInfoCOM1.HeadingStatus;
		}

		/// <summary>
		/// Draws one status row per item, top to bottom, in a fixed order. Rows are placed by the
		/// shared counter, so when the localization row is skipped every later row moves up one
		/// slot.
		/// </summary>
		private void DrawProjectInfo()
		{
			// English uses the invariant culture; any other language uses the thread's UI culture.
			// The result feeds the length and angle format providers used with "{0:N2}", which
			// gives two decimals.
			System.Globalization.CultureInfo culture = ((mainMenuForm.allTextStrings.SelectedLanguage == AvailableLanguages.English) ? System.Globalization.CultureInfo.InvariantCulture : System.Threading.Thread.CurrentThread.CurrentUICulture);
			// Starts at 0, so the first row lands at AdjustToScreenSize(40).
			int iLineNumber = 0;
			DrawStatusLine(mainMenuForm.allTextStrings.Project_Project, gpsGetInfo.sCurrentProject, ref iLineNumber, ZalriVia.StatusLineCondition.OK);
			DrawStatusLine(mainMenuForm.allTextStrings.Documentation_Documentation, gpsGetInfo.sCurrentDocumentation, ref iLineNumber, ZalriVia.StatusLineCondition.OK);
			// The bucket coordinate is computed anew for each of the three rows with the same
			// arguments. Its Y value is shown as East, X as North and Z as height.
			DrawStatusLine(mainMenuForm.allTextStrings.Project_East + " " + mainMenuForm.allTextStrings.Sensor_Bucket, string.Format(new Geodesy.LengthFormatInfo(culture), "{0:N2}", updateExcavator.GetRealBucketCoordinate(mainMenuForm.gpsInformation.GPS_Position_Vector3, 5).Y), ref iLineNumber, ZalriVia.StatusLineCondition.OK);
			DrawStatusLine(mainMenuForm.allTextStrings.Project_North + " " + mainMenuForm.allTextStrings.Sensor_Bucket, string.Format(new Geodesy.LengthFormatInfo(culture), "{0:N2}", updateExcavator.GetRealBucketCoordinate(mainMenuForm.gpsInformation.GPS_Position_Vector3, 5).X), ref iLineNumber, ZalriVia.StatusLineCondition.OK);
			DrawStatusLine(mainMenuForm.allTextStrings.Digging_HeightAboveSeaLevel + " " + mainMenuForm.allTextStrings.Sensor_Bucket, string.Format(new Geodesy.LengthFormatInfo(culture), "{0:N2}", updateExcavator.GetRealBucketCoordinate(mainMenuForm.gpsInformation.GPS_Position_Vector3, 5).Z), ref iLineNumber, ZalriVia.StatusLineCondition.OK);
			DrawStatusLine(mainMenuForm.allTextStrings.GPS_Heading, string.Format(new Geodesy.AngleFormatInfo(culture), "{0:N2}", updateExcavator.AS.fCompassAngle), ref iLineNumber, ZalriVia.StatusLineCondition.OK);
			// Shown negated: a stored adjustment of 0.25 is displayed as -0.25.
			DrawStatusLine(mainMenuForm.allTextStrings.Project_HeightAdjusted, string.Format(new Geodesy.LengthFormatInfo(culture), "{0:N2}", -gpsGetInfo.dProjectHeightAdjustment), ref iLineNumber, ZalriVia.StatusLineCondition.OK);
			// The localization name is shown only when projection is not done in the GPS.
			if (!bProjectionToBeDoneInGps)
			{
				DrawStatusLine(mainMenuForm.allTextStrings.Localization, mainMenuForm.localization.Name, ref iLineNumber, ZalriVia.StatusLineCondition.OK);
			}
			// The literal "sNone" is replaced by the localized None text; any other value is shown
			// as stored.
			if (mainMenuForm.gpsInformation.positionSystemStruct.sXYZ == "sNone")
			{
				DrawStatusLine(mainMenuForm.allTextStrings.Adjustment, mainMenuForm.allTextStrings.Project_None, ref iLineNumber, ZalriVia.StatusLineCondition.OK);
			}
			else
			{
				DrawStatusLine(mainMenuForm.allTextStrings.Adjustment, mainMenuForm.gpsInformation.positionSystemStruct.sXYZ, ref iLineNumber, ZalriVia.StatusLineCondition.OK);
			}
		}

		/// <summary>
		/// Draws a label and value as two columns at fFirstColumLocation and fSecondColumLocation,
		/// in one font. The row's vertical position before screen scaling is 40 + 30 * iLineNumber:
		/// row 0 is at 40 and row 3 at 130. The condition picks the brush: OK uses
		/// DiggingHeightBrush, Questionable uses ExcavatorBrush and NotOK uses
		/// BelowTargetExcavatorBrush.
		/// </summary>
		private void DrawStatusLine(string sFirstLine, string sSecondLine, ref int iLineNumber, ZalriVia.StatusLineCondition statusLineCondition)
		{
			switch (statusLineCondition)
			{
			case ZalriVia.StatusLineCondition.OK:
				DrawImageGraphics.DrawString(sFirstLine, font_s22_SA, solidBrushDrawImageClass.DiggingHeightBrush, fFirstColumLocation, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(40 + 30 * iLineNumber, false));
				DrawImageGraphics.DrawString(sSecondLine, font_s22_SA, solidBrushDrawImageClass.DiggingHeightBrush, fSecondColumLocation, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(40 + 30 * iLineNumber, false));
				break;
			case ZalriVia.StatusLineCondition.Questionable:
				DrawImageGraphics.DrawString(sFirstLine, font_s22_SA, solidBrushDrawImageClass.ExcavatorBrush, fFirstColumLocation, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(40 + 30 * iLineNumber, false));
				DrawImageGraphics.DrawString(sSecondLine, font_s22_SA, solidBrushDrawImageClass.ExcavatorBrush, fSecondColumLocation, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(40 + 30 * iLineNumber, false));
				break;
			case ZalriVia.StatusLineCondition.NotOK:
				DrawImageGraphics.DrawString(sFirstLine, font_s22_SA, solidBrushDrawImageClass.BelowTargetExcavatorBrush, fFirstColumLocation, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(40 + 30 * iLineNumber, false));
				DrawImageGraphics.DrawString(sSecondLine, font_s22_SA, solidBrushDrawImageClass.BelowTargetExcavatorBrush, fSecondColumLocation, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(40 + 30 * iLineNumber, false));
				break;
			}
			// Advanced after the switch, so an enum value matching no case draws nothing yet still
			// uses up a row, leaving a gap.
			iLineNumber++;
		}

		/// <summary>
		/// Clears StorePointRectangle, draws a frame five pixels deep around it, then adds an
		/// optional warning icon and the message. Background, frame, icon and text are drawn in
		/// that order, so later items sit on top of earlier ones.
		/// </summary>
		private void DrawRectangleAndTextPointStoredAndMore(string sTextIncoming, bool bDrawWarning)
		{
			// One pixel wider and taller than the rectangle, so the fill also covers the right and
			// bottom edge pixels.
			DrawImageGraphics.FillRectangle(solidBrushDrawImageClass.PictureBackGround, StorePointRectangle.X, StorePointRectangle.Y, StorePointRectangle.Width + 1, StorePointRectangle.Height + 1);
			// Each side gets five lines at offsets 5 down to 1 pixel outside the rectangle, each
			// with its own pen. Level one is the outermost line and level five the innermost, for
			// the top, bottom, right and left sides alike.
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen, StorePointRectangle.X - 5, StorePointRectangle.Y - 5, StorePointRectangle.X + StorePointRectangle.Width + 5, StorePointRectangle.Y - 5);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen, StorePointRectangle.X - 4, StorePointRectangle.Y - 4, StorePointRectangle.X + StorePointRectangle.Width + 4, StorePointRectangle.Y - 4);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen, StorePointRectangle.X - 3, StorePointRectangle.Y - 3, StorePointRectangle.X + StorePointRectangle.Width + 3, StorePointRectangle.Y - 3);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen, StorePointRectangle.X - 2, StorePointRectangle.Y - 2, StorePointRectangle.X + StorePointRectangle.Width + 2, StorePointRectangle.Y - 2);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen, StorePointRectangle.X - 1, StorePointRectangle.Y - 1, StorePointRectangle.X + StorePointRectangle.Width + 1, StorePointRectangle.Y - 1);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen, StorePointRectangle.X - 5, StorePointRectangle.Y + StorePointRectangle.Height + 5, StorePointRectangle.X + StorePointRectangle.Width + 5, StorePointRectangle.Y + StorePointRectangle.Height + 5);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen, StorePointRectangle.X - 4, StorePointRectangle.Y + StorePointRectangle.Height + 4, StorePointRectangle.X + StorePointRectangle.Width + 4, StorePointRectangle.Y + StorePointRectangle.Height + 4);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen, StorePointRectangle.X - 3, StorePointRectangle.Y + StorePointRectangle.Height + 3, StorePointRectangle.X + StorePointRectangle.Width + 3, StorePointRectangle.Y + StorePointRectangle.Height + 3);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen, StorePointRectangle.X - 2, StorePointRectangle.Y + StorePointRectangle.Height + 2, StorePointRectangle.X + StorePointRectangle.Width + 2, StorePointRectangle.Y + StorePointRectangle.Height + 2);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen, StorePointRectangle.X - 1, StorePointRectangle.Y + StorePointRectangle.Height + 1, StorePointRectangle.X + StorePointRectangle.Width + 1, StorePointRectangle.Y + StorePointRectangle.Height + 1);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen, StorePointRectangle.X + StorePointRectangle.Width + 5, StorePointRectangle.Y - 5, StorePointRectangle.X + StorePointRectangle.Width + 5, StorePointRectangle.Y + StorePointRectangle.Height + 5);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen, StorePointRectangle.X + StorePointRectangle.Width + 4, StorePointRectangle.Y - 4, StorePointRectangle.X + StorePointRectangle.Width + 4, StorePointRectangle.Y + StorePointRectangle.Height + 4);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen, StorePointRectangle.X + StorePointRectangle.Width + 3, StorePointRectangle.Y - 3, StorePointRectangle.X + StorePointRectangle.Width + 3, StorePointRectangle.Y + StorePointRectangle.Height + 3);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen, StorePointRectangle.X + StorePointRectangle.Width + 2, StorePointRectangle.Y - 2, StorePointRectangle.X + StorePointRectangle.Width + 2, StorePointRectangle.Y + StorePointRectangle.Height + 2);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen, StorePointRectangle.X + StorePointRectangle.Width + 1, StorePointRectangle.Y - 1, StorePointRectangle.X + StorePointRectangle.Width + 1, StorePointRectangle.Y + StorePointRectangle.Height + 1);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen, StorePointRectangle.X - 5, StorePointRectangle.Y - 5, StorePointRectangle.X - 5, StorePointRectangle.Y + StorePointRectangle.Height + 5);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen, StorePointRectangle.X - 4, StorePointRectangle.Y - 4, StorePointRectangle.X - 4, StorePointRectangle.Y + StorePointRectangle.Height + 4);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen, StorePointRectangle.X - 3, StorePointRectangle.Y - 3, StorePointRectangle.X - 3, StorePointRectangle.Y + StorePointRectangle.Height + 3);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen, StorePointRectangle.X - 2, StorePointRectangle.Y - 2, StorePointRectangle.X - 2, StorePointRectangle.Y + StorePointRectangle.Height + 2);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen, StorePointRectangle.X - 1, StorePointRectangle.Y - 1, StorePointRectangle.X - 1, StorePointRectangle.Y + StorePointRectangle.Height + 1);
			if (bDrawWarning)
			{
				// The whole warning bitmap is scaled into a 50 by 50 box at X+5, Y+10, using the
				// warning image attributes.
				DrawImageGraphics.DrawImage(WarningBitmap, new Rectangle(StorePointRectangle.X + 5, StorePointRectangle.Y + 10, 50, 50), 0, 0, WarningBitmap.Width, WarningBitmap.Height, GraphicsUnit.Pixel, bitmapsGraphicsImageAttDrawImageClass.WarningBitmapAttributes);
			}
			// The text is drawn whether or not the warning is shown, starting at X+50, Y+5, in the
			// larger 30-size font.
			DrawImageGraphics.DrawString(sTextIncoming, font_s30_SA, solidBrushDrawImageClass.DiggingHeightBrush, StorePointRectangle.X + 50, StorePointRectangle.Y + 5);
		}
	}
}
