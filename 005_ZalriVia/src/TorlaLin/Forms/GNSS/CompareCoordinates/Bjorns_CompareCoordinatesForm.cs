/*
 * Compares excavator-measured coordinates with reference coordinates point by point and shows the
 * differences as a step-by-step wizard. On construction it reads the stored machine poses for the
 * excavator set and runs each pose through the UpdateExcavator kinematics to get a bucket tip
 * position. From that position it derives position, height, reach and sideways errors relative to
 * a swing centre taken from each pose. Screen 1 draws all excavator and reference points around
 * the swing centre, scaled to fit the screen height, and screens 2 onward show the error figures
 * of one point each; iShowScreen is shared by the Next and wizard Back handlers, VisibleButtons
 * and DrawScreen. Export writes the reference, computed and error arrays to an attached USB drive,
 * and Back hands the position errors to ShowErrorInfoForm before this form closes.
 */
using System;
using System.Management;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.DirectX;

using ZalriVia.Common.Logging;


using ZalriVia.Common.Utilities;

using ZalriVia.Business.Entities;
using ZalriVia.Business.Kinematics;
using TorlaLin.Mathematics;


using ZalriVia.Geodesy;


using TorlaLin.Structs;

using TorlaLin.Forms.MainMenu;

using TorlaLin.Forms.Settings;

using TorlaLin.Forms.Digging.Projects;

using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.Forms.Settings.Hardware.GPS;



using TorlaLin.Controls;

using TorlaLin.DrawingClasses.GraphicClasses;
using ZalriVia.DrawingClasses;

using TorlaLin.Enums;




using TorlaLin.Forms.Verification.GPSCoordinateCheck;


using ZalriVia.GnssPositioning;


using TorlaLin.Forms.GNSS.CompareCoordinates;
using ZalriVia;

namespace TorlaLin.Forms.GNSS.CompareCoordinates
{
    /// <summary>
    /// Wizard form holding the comparison state; all arrays are filled once in
    /// AddControlsAndCreateObjects and are only read afterwards by the drawing, export and back
    /// handlers.
    /// </summary>
    public class Bjorns_CompareCoordinatesForm : ZalriViaForm
    {
        #region - Initialize.
        #region - Objects.
        #region - Internal.

		TorlaLin.Controls.PictureBoxButton
			BackButton;

        TorlaLin.Controls.PictureBoxButton ExportButton;

		/// <summary>
		/// Kinematic model fed one stored angle set at a time; after EquateExcavator, its
		/// vPartOfBucketTipInUse gives the bucket tip offset that is added to the antenna position.
		/// </summary>
		ZalriVia.DrawingClasses.UpdateExcavator updateExcavator;

		/// <summary>
		/// ExcavatorInfo's name selects the stored poses to replay, and ReferenceInfo supplies the
		/// coordinates they are compared against; both names are passed on to ShowErrorInfoForm.
		/// </summary>
		TorlaLin.Forms.Verification.GPSCoordinateCheck.InfoToStoreCoordinate 
			ExcavatorInfo,
			ReferenceInfo;

		/// <summary>
		/// Stored poses for the excavator set; entry i is paired with reference coordinate i, and
		/// CalculateExcavatorPosition writes headings into these entries in place.
		/// </summary>
		TorlaLin.Structs.ExcavatorPositionStruct[] exPosStruct;

		/// <summary>
		/// Per point, the computed bucket tip minus the reference coordinate, so a positive
		/// component means the excavator result lies further along that axis.
		/// </summary>
		ZalriVia.Business.Kinematics.dVector3[] 
			dPositionError;

		/// <summary>
		/// Height error is the Z part of the position error, reach error is the difference in
		/// horizontal distance from the swing centre, and side error comes from
		/// MathLibrary.CalculateDistanceFromVector.
		/// </summary>
		double[] 
			dReachError,
			dSideError,
			dHeightError;

		/// <summary>
		/// Per-point swing centre: the antenna position shifted by the offset from
		/// vAntennaPos_ToReturn to vCircleCentrePos of the same pose.
		/// </summary>
		ZalriVia.Business.Kinematics.dVector3[]
			dSwingCentre;

		/// <summary>
		/// Largest horizontal distance of any excavator or reference point from its swing centre;
		/// it starts at 0 and sets the map scale.
		/// </summary>
		double 
			dLongestDistanceFromSwingCenter;

		/// <summary>
		/// Vectors from each point's swing centre to the computed point and to the reference point;
		/// screen 1 plots their X and Y, and their horizontal lengths give the reach error.
		/// </summary>
		ZalriVia.Business.Kinematics.dVector3[]
			dVectorsToSwingCentreExcavator,
			dVectorsToSwingCentreReference;

		private System.ComponentModel.IContainer
			components;
        #endregion

        #region - External.

		/// <summary>
		/// Wizard buttons that step iShowScreen; VisibleButtons hides whichever one cannot move
		/// further.
		/// </summary>
		TorlaLin.Controls.PictureBoxButton
			NextButton,
			WizardBackButton;
		#endregion
		#endregion

		#region - Variables.
		#region - Internal.

		/// <summary>
		/// Screen 1 is the map and screen n (n &gt;= 2) shows point n - 1; iNumberOfScreens is the
		/// point count plus one.
		/// </summary>
		int 
			iNumberOfScreens,
			iShowScreen	=	1;

		/// <summary>
		/// Pixels per metre on the map screen, applied to both axes.
		/// </summary>
		double
			dMeterEqualsPixels;

		System.Drawing.Point
			pMiddleOfScreen,
			pWhereToDraw;

		/// <summary>
		/// Prefix put before every error label on the point screens.
		/// </summary>
		string 
			sGreekCapitalDelta	=	System.Convert.ToChar (916).ToString ();

		/// <summary>
		/// Bucket tip positions computed from the stored poses, one per compared point, subtracted
		/// directly from the reference coordinates.
		/// </summary>
		ZalriVia.Business.Kinematics.dVector3[]
			dExcavatorPosition;

		/// <summary>
		/// Not used for drawing; it is only passed on to ShowErrorInfoForm when leaving.
		/// </summary>
		bool fromDigWarn;

		/// <summary>
		/// vOriginalAntenna2 holds the three auxiliary antenna readings for the current excavator;
		/// vBody_Ant1Ant2 is rebuilt from it and the antenna-to-swing-centre vector for each
		/// Double_GPS heading.
		/// </summary>
		Microsoft.DirectX.Vector3
			vOriginalAntenna2,
			vBody_Ant1Ant2;

		/// <summary>
		/// Added to every stored fHeading_Antenna2 before that pose is evaluated.
		/// </summary>
		float
			valueToAdd;
        #endregion

        #region - External.
        #endregion
        #endregion
        #endregion

        #region - Form.
        /// <summary>
        /// The three references must be stored before AddControlsAndCreateObjects runs, because
        /// that method reads mainMenuForm and both info objects.
        /// </summary>
        public Bjorns_CompareCoordinatesForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, TorlaLin.Forms.Verification.GPSCoordinateCheck.InfoToStoreCoordinate excavatorInfoIncoming, TorlaLin.Forms.Verification.GPSCoordinateCheck.InfoToStoreCoordinate referenceInfoIncoming, bool fromDigWarn)
        {
            InitializeComponent();
            this.fromDigWarn = fromDigWarn;
            this.mainMenuForm = mainMenuFormIncoming;
            this.ExcavatorInfo = excavatorInfoIncoming;
            this.ReferenceInfo = referenceInfoIncoming;
            this.AddControlsAndCreateObjects();
        }
        #endregion

		#region - ScreenMethods.
		/// <summary>
		/// Builds all comparison data and the buttons, then draws screen 1.
		/// </summary>
		public override void AddControlsAndCreateObjects ()
		{
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // The vector takes the roll, height and pitch readings as X, Y and Z, and
            // SetAntennaBodyes reads them back from those slots.
            this.vOriginalAntenna2 = new Vector3(mainMenuForm.ex.ReadRollAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName), mainMenuForm.ex.ReadHeightAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName), mainMenuForm.ex.ReadPitchAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName));

			this.updateExcavator	=	
				new ZalriVia.DrawingClasses.UpdateExcavator (
					mainMenuForm.ex.GetCurrentExcavatorType (mainMenuForm), 
					ZalriVia.DrawingClasses.FocusSetting.FocusBucketTip, 
					ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging, 
					mainMenuForm, 
					ZalriVia.enumReferenceMode.RefBucket);

			this.updateExcavator.bSkipSurfaceCheck	=	true;
			// Poses are read by the excavator set name; CalculateExcavatorPosition indexes them up
			// to iLength, so the stored set must hold at least as many poses as there are compared
			// points.
			this.exPosStruct	=	this.mainMenuForm.ex.ReadExcavatorPositionStruct (ExcavatorInfo.sName);

			// The screen centre marks the swing centre on the map; for example, an 800 x 600
			// resolution gives (400, 300).
			this.pMiddleOfScreen.X	=	
				(int)System.Math.Round (
					mainMenuForm.ComputerScreenResolution.Width / (double)2, 
					0);
			this.pMiddleOfScreen.Y	=	
				(int)System.Math.Round (
					mainMenuForm.ComputerScreenResolution.Height / (double)2, 
					0);

			// Only as many points as the shorter coordinate set holds are compared; for example, 5
			// excavator and 4 reference coordinates give 4.
			int 
				iLength	=	this.ExcavatorInfo.dCoordinates.Length;
			if (iLength > this.ReferenceInfo.dCoordinates.Length)
			{
				iLength	=	this.ReferenceInfo.dCoordinates.Length;
			}
            
			this.dPositionError	=	new ZalriVia.Business.Kinematics.dVector3[iLength];
			this.dExcavatorPosition	=	new ZalriVia.Business.Kinematics.dVector3[iLength];

			this.updateExcavator.bSkipSurfaceCheck	=	true;
			// dExcavatorPosition must be sized before this call, because
			// CalculateExcavatorPosition loops over the length of the array it is given.
			this.CalculateExcavatorPosition (this.exPosStruct, ref this.dExcavatorPosition);

            this.dPositionError = new ZalriVia.Business.Kinematics.dVector3[iLength];
			this.dSwingCentre	=	new ZalriVia.Business.Kinematics.dVector3[iLength];
			this.dReachError	=	new double[iLength];
			this.dSideError	=	new double[iLength];
			this.dHeightError	=	new double[iLength];
			this.dVectorsToSwingCentreExcavator	=	new ZalriVia.Business.Kinematics.dVector3[iLength];
			this.dVectorsToSwingCentreReference	=	new ZalriVia.Business.Kinematics.dVector3[iLength];
			
			for (int i = 0; i < this.dPositionError.Length; i++)
			{
				this.dPositionError[i]	=	
					ZalriVia.Business.Kinematics.dVector3.Subtract(
						this.dExcavatorPosition[i], 
						this.ReferenceInfo.dCoordinates[i]);

				// For example, antenna (100, 200, 10), circle centre (3, 4, 1) and
				// vAntennaPos_ToReturn (1, 1, 1) give a swing centre of (102, 203, 10).
				dSwingCentre[i]	=	
					ZalriVia.Business.Kinematics.dVector3.Add (
						this.exPosStruct[i].vAntennaPos, 
						ZalriVia.Business.Kinematics.dVector3.Subtract (
							this.exPosStruct[i].vCircleCentrePos, 
							this.exPosStruct[i].vAntennaPos_ToReturn));

				this.dVectorsToSwingCentreExcavator[i]	=	
					ZalriVia.Business.Kinematics.dVector3.Subtract (
						this.dExcavatorPosition[i], 
						this.dSwingCentre[i]);

				this.dVectorsToSwingCentreReference[i]	=	
					ZalriVia.Business.Kinematics.dVector3.Subtract (
						this.ReferenceInfo.dCoordinates[i], 
						this.dSwingCentre[i]);

				this.dHeightError [i]	=	this.dPositionError[i].Z;

				// Positive when the excavator point lies farther from the swing centre than the
				// reference point; for example, 6.20 m against 6.15 m gives 0.05.
				this.dReachError[i]	=	
					this.dVectorsToSwingCentreExcavator[i].LengthXY () - 
					this.dVectorsToSwingCentreReference[i].LengthXY ();

				dSideError[i]	=	
					TorlaLin.Mathematics.MathLibrary.CalculateDistanceFromVector (
						this.dSwingCentre[i], 
						this.ReferenceInfo.dCoordinates[i], 
						this.dExcavatorPosition[i]);

				// Both the excavator and the reference point are checked, so neither falls off the
				// map.
				if (this.dVectorsToSwingCentreExcavator[i].LengthXY () > this.dLongestDistanceFromSwingCenter)
				{
					this.dLongestDistanceFromSwingCenter	=	
						this.dVectorsToSwingCentreExcavator[i].LengthXY ();
				}
				if (
					ZalriVia.Business.Kinematics.dVector3.Subtract (
						this.ReferenceInfo.dCoordinates[i], 
						this.dSwingCentre[i]).LengthXY () > 
					this.dLongestDistanceFromSwingCenter)
				{
					this.dLongestDistanceFromSwingCenter	=	
						ZalriVia.Business.Kinematics.dVector3.Subtract (
							this.ReferenceInfo.dCoordinates[i], 
							this.dSwingCentre[i]).LengthXY ();
				}
			}

			// Fits the farthest point into half of the screen height less 100 pixels on each side
			// of the centre; for example, height 600 and a farthest distance of 5 m give 500 / 10
			// = 50 pixels per metre.
			this.dMeterEqualsPixels	=	
				(this.mainMenuForm.ComputerScreenResolution.Height - 100) /
				(this.dLongestDistanceFromSwingCenter * 2);

			// One map screen plus one screen per point; for example, 3 points give 4 screens.
			this.iNumberOfScreens	=	
				1 + 
				this.dSideError.Length;

			#region - Buttons.
			#region - BackButton
			NextButton	=	
				this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard (this.mainMenuForm, this);

			this.NextButton.Pressed	+= new System.EventHandler (NextButton_Pressed);
			
			WizardBackButton	=	
				this.mainMenuForm.gmc.buttonMet.GetWizardBackButton (this.mainMenuForm, this, true);
			
			this.WizardBackButton.Pressed	+= new System.EventHandler (
				WizardBackButton_Pressed);

			this.BackButton	=	
				this.mainMenuForm.gmc.buttonMet.GetRegularBackButton (this.mainMenuForm, this);

			this.BackButton.Pressed	+= new System.EventHandler (BackButton_Pressed);
										
			// Called after the wizard buttons exist, since it sets their visibility from
			// iShowScreen.
			this.VisibleButtons ();
			#endregion
			#endregion

			this.DrawScreen ();
            this.ExportButton = this.mainMenuForm.gmc.buttonMet.GetExportButton(mainMenuForm, this, 2);

            this.ExportButton.Pressed += new EventHandler(ExportButton_Pressed);
		}

        #region - ExportButton_Pressed.
        /// <summary>
        /// Eventhandler to handle the pressing of the Export button
        /// </summary>
        /// <param name="sender">The object that sent the event</param>
        /// <param name="e">Any additional event data</param>
        private void ExportButton_Pressed(object sender, EventArgs e)
        {
            string s = "";
            // IsUSBDriveAttached fills s through ref, and s is the target passed to
            // WriteVerificationProtocol; without a drive an error form is shown and nothing is
            // written.
            if (!ZalriVia.Common.Utilities.FileUtilities.StartupPaths.IsUSBDriveAttached(ref s))
            {
                TorlaLin.Forms.Digging.Projects.GeneralErrorForm error3 = new TorlaLin.Forms.Digging.Projects.GeneralErrorForm(this, ZalriVia.ErrorState.NoUSBAttached);
                error3.Visible = true;
                error3.Activate();
                return;
            }
            ZalriVia.UseFulIOMethods.WriteVerificationProtocol(mainMenuForm.ex.GetCurrentExcavatorName, this.ReferenceInfo.dCoordinates, this.dExcavatorPosition, dPositionError, s, mainMenuForm);

            // Confirms the export using the result title and the on-USB text.
            TellThingsHaveBeenChosenForm _named = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.String_Result, mainMenuForm.allTextStrings.GPS_OnUSB);
            _named.Visible = true;
            _named.Activate();
        }
        #endregion

		#region - VisibleButtons.
		/// <summary>
		/// Screen 1 hides the wizard Back button and the last screen hides Next; any screen in
		/// between shows both.
		/// </summary>
		private void VisibleButtons ()
		{
			if (this.iShowScreen == 1)
			{
				WizardBackButton.Visible	=	false;
				NextButton.Visible	=	true;
			}
			else if (this.iShowScreen == this.iNumberOfScreens)
			{
				NextButton.Visible	=	false;
				WizardBackButton.Visible	=	true;
			}
			else
			{
				NextButton.Visible	=	true;
				WizardBackButton.Visible	=	true;
			}
		}
		#endregion

		#region - WizardBackButton_Pressed.
		private void WizardBackButton_Pressed (object sender, System.EventArgs e)
		{
			// The form stays disabled while the counter steps and the screen redraws, and is
			// enabled again afterwards.
			this.Enabled	=	false;

			this.iShowScreen--;

			this.VisibleButtons ();

			this.DrawScreen ();

			this.Enabled	=	true;
		}
		#endregion

		#region - DrawScreen.
		/// <summary>
		/// Redraws the bitmap for iShowScreen, starting from the background picture, and then
		/// pushes it to the picture box.
		/// </summary>
		private void DrawScreen ()
		{
			this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(
				Graphics_ZalriViaForm);

			// The counter reads, for example, "2/4".
			this.mainMenuForm.gmc.drawStringMet.DrawWizardNumber (
				System.Convert.ToString (this.iShowScreen) + @"/" + 
				this.iNumberOfScreens.ToString (), 
				Graphics_ZalriViaForm);
            
			if (this.iShowScreen == 1)
			{
				// A yellow 8-pixel dot at the screen centre marks the swing centre; the -4 offsets
				// centre the dot on the point.
				this.Graphics_ZalriViaForm.FillEllipse (
					new System.Drawing.SolidBrush (
						System.Drawing.Color.Yellow), 
						this.pMiddleOfScreen.X - 4, 
						this.pMiddleOfScreen.Y - 4, 
						8, 
						8);

				for (int i = 0; i < this.dVectorsToSwingCentreExcavator.Length; i++)
				{
					// Local Y maps to screen right and local X maps to screen up, since screen Y
					// grows downwards; for example, a vector (2, 1) m at 50 px/m lands 50 px right
					// of and 100 px above the centre.
					this.pWhereToDraw.X	=	
						this.pMiddleOfScreen.X +
						(int)System.Math.Round (
							this.dVectorsToSwingCentreExcavator[i].Y * this.dMeterEqualsPixels, 
							0) - 4;

					this.pWhereToDraw.Y	=	
						this.pMiddleOfScreen.Y -
						(int)System.Math.Round (
							this.dVectorsToSwingCentreExcavator[i].X * this.dMeterEqualsPixels, 
							0) - 4;

					this.Graphics_ZalriViaForm.FillEllipse (
						new SolidBrush (
							Color.Yellow), 
						this.pWhereToDraw.X, 
						this.pWhereToDraw.Y, 
						8, 
						8);

					// The label is the 1-based point number, offset 6 px from the dot's corner.
					this.Graphics_ZalriViaForm.DrawString (
						System.Convert.ToString (i + 1), 
						TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_14f, 
						new SolidBrush (
							Color.Yellow), 
						this.pWhereToDraw.X + 6, 
						this.pWhereToDraw.Y + 6);

					// Reference points use the same mapping but are drawn in white, so each number
					// appears twice: yellow for the excavator point and white for its reference.
					this.pWhereToDraw.X	=	
						this.pMiddleOfScreen.X +
						(int)System.Math.Round (
							this.dVectorsToSwingCentreReference[i].Y * this.dMeterEqualsPixels, 
							0) - 4;

					this.pWhereToDraw.Y	=	
						this.pMiddleOfScreen.Y -
						(int)System.Math.Round (
							this.dVectorsToSwingCentreReference[i].X * this.dMeterEqualsPixels, 
							0) - 4;

					this.Graphics_ZalriViaForm.FillEllipse (
						new SolidBrush (
							Color.White), 
						this.pWhereToDraw.X, 
						this.pWhereToDraw.Y, 
						8, 
						8);

					this.Graphics_ZalriViaForm.DrawString (
						System.Convert.ToString (i + 1), 
						TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_14f, 
						new SolidBrush (
							Color.White), 
						this.pWhereToDraw.X + 6, 
						this.pWhereToDraw.Y + 6);
				}
			}
			else
			{
				// iIndex converts the screen number to a point index, so screen 2 shows point 0,
				// labelled 1; iYConstant is passed by ref to every DrawStatusLine call, so the
				// lines share one running value.
				int 
					iYConstant	=	0,
					iIndex	=	this.iShowScreen - 2;

				this.mainMenuForm.gmc.drawStringMet.DrawHeadingStatus (
					this.mainMenuForm.allTextStrings.Project_Coordinate + @" " + 
					System.Convert.ToString (iIndex + 1), 
					Graphics_ZalriViaForm);
                // Where SwapCoordinatesXY is true for the country, the X-labelled line shows the Y
                // error and the Y-labelled line shows the X error; Z and the later lines are
                // unaffected.
                if (ZalriVia.UsefulBoolMethods.SwapCoordinatesXY(this.mainMenuForm.ex.ReadCountry()))
                {
                    this.mainMenuForm.gmc.drawStringMet.DrawStatusLine(
                        this.sGreekCapitalDelta + this.mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(),
                        ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            System.Math.Round(
                                this.dPositionError[iIndex].Y, 3).ToString(), 
                            3), 
                        ref iYConstant, 
                        mainMenuForm, 
                        this.Graphics_ZalriViaForm, 
                        ZalriVia.StatusLineCondition.OK);
                    this.mainMenuForm.gmc.drawStringMet.DrawStatusLine(
                        this.sGreekCapitalDelta + this.mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(),
                        ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            System.Math.Round(
                                this.dPositionError[iIndex].X, 3).ToString(), 
                            3), 
                        ref iYConstant, 
                        mainMenuForm, 
                        this.Graphics_ZalriViaForm, 
                        ZalriVia.StatusLineCondition.OK);
                }
                else
                {
                    this.mainMenuForm.gmc.drawStringMet.DrawStatusLine(
                        this.sGreekCapitalDelta + this.mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(),
                        ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            System.Math.Round(
                                this.dPositionError[iIndex].X, 3).ToString(), 
                            3), 
                        ref iYConstant, 
                        mainMenuForm, 
                        this.Graphics_ZalriViaForm, 
                        ZalriVia.StatusLineCondition.OK);
                    this.mainMenuForm.gmc.drawStringMet.DrawStatusLine(
                        this.sGreekCapitalDelta + this.mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(),
                        ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            System.Math.Round(
                                this.dPositionError[iIndex].Y, 3).ToString(), 
                            3), 
                        ref iYConstant, 
                        mainMenuForm, 
                        this.Graphics_ZalriViaForm, 
                        ZalriVia.StatusLineCondition.OK);
                }
				

				// Values are rounded to 3 decimals before ReturnStringWithRightAmountOfDesimals
				// formats them with a count of 3; for example, 0.0456 becomes 0.046.
				this.mainMenuForm.gmc.drawStringMet.DrawStatusLine (
					this.sGreekCapitalDelta + this.mainMenuForm.gmc.getStringsMethods.GetZAxisProperly (),
					ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals (
					System.Math.Round (
					this.dPositionError[iIndex].Z,
					3).ToString(),
					3),
					ref iYConstant,
					mainMenuForm,
					this.Graphics_ZalriViaForm,
					ZalriVia.StatusLineCondition.OK);
				

				// The ground error is the horizontal length of the position error; for example, X
				// 0.03 and Y 0.04 give 0.05.
				this.mainMenuForm.gmc.drawStringMet.DrawStatusLine (
					this.sGreekCapitalDelta + this.mainMenuForm.allTextStrings.GPS_Ground,
					ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals (
					System.Math.Round (
					(double)this.dPositionError[iIndex].LengthXY (),
					3).ToString (),
					3),
					ref iYConstant,
					mainMenuForm,
					this.Graphics_ZalriViaForm,
					ZalriVia.StatusLineCondition.OK);

				this.mainMenuForm.gmc.drawStringMet.DrawStatusLine (
					this.sGreekCapitalDelta + this.mainMenuForm.allTextStrings.GPS_Reach,
					ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals (
					System.Math.Round (
					this.dReachError[iIndex],
					3).ToString (),
					3),
					ref iYConstant,
					mainMenuForm,
					this.Graphics_ZalriViaForm, ZalriVia.StatusLineCondition.OK);
				this.mainMenuForm.gmc.drawStringMet.DrawStatusLine (
					this.sGreekCapitalDelta + this.mainMenuForm.allTextStrings.Sensor_Sideways,
					ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals (
					System.Math.Round (
					this.dSideError[iIndex],
					3).ToString (),
					3),
					ref iYConstant,
					mainMenuForm,
					Graphics_ZalriViaForm,
					ZalriVia.StatusLineCondition.OK);
				}

			// The bitmap drawn on Graphics_ZalriViaForm only appears after this assignment and
			// Refresh.
			this.PictureBox_ZalriViaForm.Image	=
				this.Bitmap_ZalriViaForm;
			this.PictureBox_ZalriViaForm.Refresh ();
		}
		#endregion

		#region - NextButton_Pressed.
		void NextButton_Pressed (object sender, System.EventArgs e)
		{
			this.Enabled	=	false;

			// The handler removes itself while the screen advances and is added back afterwards,
			// so a Pressed event raised during the redraw does not run it again.
			this.NextButton.Pressed	-= new System.EventHandler (NextButton_Pressed);

			this.iShowScreen++;

			this.VisibleButtons ();

			this.DrawScreen ();

			this.NextButton.Pressed	+= new System.EventHandler (NextButton_Pressed);
			
			this.Enabled	=	true;
		}
		#endregion

		#region - DisposeAndClose.
		/// <summary>
		/// Detaches all four handlers before disposing the buttons and the kinematic model, and
		/// closes the form last.
		/// </summary>
		public override void DisposeAndClose ()
		{
			NextButton.Pressed -= new System.EventHandler (NextButton_Pressed);
			WizardBackButton.Pressed -= new System.EventHandler (WizardBackButton_Pressed);
			BackButton.Pressed -= new System.EventHandler (BackButton_Pressed);
            ExportButton.Pressed -= new System.EventHandler(ExportButton_Pressed);

			ZalriVia.UseFulDisposeMethods.Dispose (WizardBackButton);
			ZalriVia.UseFulDisposeMethods.Dispose (NextButton);

			ZalriVia.UseFulDisposeMethods.Dispose (BackButton);
            ZalriVia.UseFulDisposeMethods.Dispose(ExportButton);

			ZalriVia.UseFulDisposeMethods.Dispose (updateExcavator);

			ZalriVia.UseFulDisposeMethods.CloseAndDispose (this);
		}
		#endregion

		#region - #1 BackButton_Pressed [ NEXT ScreenFlow WindowSettings ].
		/// <summary>
		/// Eventhandler to handle the pressing of the Back button
		/// </summary>
		/// <param name="sender">The object that sent the event</param>
		/// <param name="e">Any additional event data</param>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
            // The next form is shown with the position errors and both set names before this form
            // is disposed and closed.
            ShowErrorInfoForm form = new ShowErrorInfoForm(this.mainMenuForm, this.ExcavatorInfo.sName, this.ReferenceInfo.sName, this.fromDigWarn, this.dPositionError);
			form.Visible = true;
			form.Activate();
			this.DisposeAndClose();

		}
		/// <summary>
		/// For Double_GPS only, builds the body antenna vector as SetAntennaBodyes does and sets
		/// fHeading_Boom of every stored pose from it, without applying pitch or roll.
		/// </summary>
		private void SetHeadingBoomIfToAntenna()
		{
			if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS)
			{
				float diffY = -this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X;
				float diffX = -this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y;
				float diffZ = this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z;

				float Y = this.vOriginalAntenna2.X;
				float X = this.vOriginalAntenna2.Y;
				float Z = this.vOriginalAntenna2.Z;

				// When the two Y values have opposite signs, both branches give -(|Y| + |diffY|);
				// for example, Y -1 with diffY 0.5, or Y 1 with diffY -0.5, both give -1.5;
				// otherwise the result is Y - diffY.
				if (diffY > 0 && Y < 0)
				{
					this.vBody_Ant1Ant2 = new Vector3(Y - diffY, X - diffX, diffZ - Z);
				}
				else if (Y > 0 && diffY < 0)
				{
					this.vBody_Ant1Ant2 = new Vector3(diffY - Y, X - diffX, diffZ - Z);
				}
				else
				{
					this.vBody_Ant1Ant2 = new Vector3(Y - diffY, X - diffX, diffZ - Z);
				}

				float headingOfVector = MathLibrary.DirectionAngleBjorn(this.vBody_Ant1Ant2);

				for (int i = 0; i < this.exPosStruct.Length; i++)
				{
					// fHeading_Antenna2 is in degrees and is converted to radians; a negative
					// difference is lifted by 2π, so 10° (0.1745) minus 0.5 gives 5.9577.
					if (this.exPosStruct[i].fHeading_Antenna2 * Convert.ToSingle(Math.PI / 180.0) - headingOfVector < 0)
					{
						this.exPosStruct[i].fHeading_Boom = Convert.ToSingle(Math.PI * 2) + this.exPosStruct[i].fHeading_Antenna2 * Convert.ToSingle(Math.PI / 180.0) - headingOfVector;
					}
					else
					{
						this.exPosStruct[i].fHeading_Boom = this.exPosStruct[i].fHeading_Antenna2 * Convert.ToSingle(Math.PI / 180.0) - headingOfVector;
					}
				}
			}
		}
		#endregion

		#region - CalculateExcavatorPosition.
		/// <summary>
		/// Replays each stored pose through updateExcavator and writes the resulting bucket tip
		/// position into vErrorArray[i]; AnglesToCheck is this.exPosStruct here, so heading changes
		/// made in the loop stay in the field.
		/// </summary>
		private void CalculateExcavatorPosition (TorlaLin.Structs.ExcavatorPositionStruct[] AnglesToCheck, ref ZalriVia.Business.Kinematics.dVector3[] vErrorArray)
		{
			for (int i = 0; i < vErrorArray.Length; i++)
			{
                // valueToAdd is added to the stored heading in place, so a second pass over the
                // same array would add it again.
                AnglesToCheck[i].fHeading_Antenna2 = AnglesToCheck[i].fHeading_Antenna2 + valueToAdd;
                float fHeightOfBucketTipWhenEquating = 0;
				HeightOfBucket heightOfBucketWhenCalculate = HeightOfBucket.BelowTarget;

				// The compass angle comes from either the single-antenna heading or the boom
				// heading; for any other system type, the stored compass angle is used unchanged.
				switch (mainMenuForm.gpsInformation.typeOfPositionSystem)
				{
					case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Single_GPS:

						// The antenna-to-swing-centre offset with Y zeroed, tilted by the negated
						// pitch and roll, gives the angle atan(X / Z) that is subtracted from the
						// single-antenna heading.
						Vector3 vAntenna_to_ExcavatorCOR = this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS;
						vAntenna_to_ExcavatorCOR.Y = 0;
						vAntenna_to_ExcavatorCOR.TransformCoordinate (Matrix.RotationYawPitchRoll (0, -AnglesToCheck[i].angleStruct.fPitchAngle, -AnglesToCheck[i].angleStruct.fRollAngle));
						
						AnglesToCheck[i].angleStruct.fCompassAngle = 
							AnglesToCheck[i].fHeadingOneAntenna - 
							(float)(System.Math.Atan (vAntenna_to_ExcavatorCOR.X / vAntenna_to_ExcavatorCOR.Z));

						break;
					case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS:

						// SetAntennaBodyes rebuilds vBody_Ant1Ant2 first because the next call
						// rotates it in place; without the rebuild, rotations from earlier points
						// would accumulate.
						this.SetAntennaBodyes ();
                        this.SetHeadingBoomIfToAntenna(AnglesToCheck, i);

						// Reads the boom heading from exPosStruct, which is the same array as
						// AnglesToCheck in the shown call.
						AnglesToCheck[i].angleStruct.fCompassAngle	=	
							exPosStruct[i].fHeading_Boom;

						break;
				}
                
                // EquateExcavator runs with this pose's angles; the two ref variables are fresh
                // for each point, and their results are not used here.
                this.updateExcavator.AS = AnglesToCheck[i].angleStruct;
                this.updateExcavator.EquateExcavator (ref fHeightOfBucketTipWhenEquating, ref heightOfBucketWhenCalculate, false);

                // The bucket tip offset is mapped into coordinate axes as X from its Z, Y from its
                // X and Z from its Y, then added to the antenna position.
                vErrorArray[i].X = AnglesToCheck[i].vAntennaPos.X + this.updateExcavator.vPartOfBucketTipInUse.Z;
                vErrorArray[i].Y = AnglesToCheck[i].vAntennaPos.Y + this.updateExcavator.vPartOfBucketTipInUse.X;
                vErrorArray[i].Z = AnglesToCheck[i].vAntennaPos.Z + this.updateExcavator.vPartOfBucketTipInUse.Y;
            }
		}
        #endregion

		/// <summary>
		/// Tilts vBody_Ant1Ant2 by this pose's pitch and negated roll, takes its direction angle,
		/// and sets fHeading_Boom of exPosStruct[iIncoming] to the antenna 2 heading in radians
		/// minus that angle, lifted by 2π when negative; nothing changes unless
		/// positionSystemStruct reports Double_GPS.
		/// </summary>
		private void SetHeadingBoomIfToAntenna(TorlaLin.Structs.ExcavatorPositionStruct[] AnglesToCheck, int iIncoming)
		{
			if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS)
			{
				this.vBody_Ant1Ant2.TransformCoordinate(Matrix.RotationYawPitchRoll(0, AnglesToCheck[iIncoming].angleStruct.fPitchAngle, -AnglesToCheck[iIncoming].angleStruct.fRollAngle));

				float fHeadingOfVector = MathLibrary.DirectionAngleBjorn(this.vBody_Ant1Ant2);

				if (this.exPosStruct[iIncoming].fHeading_Antenna2 * Convert.ToSingle(Math.PI / 180.0) - fHeadingOfVector < 0)
				{
					this.exPosStruct[iIncoming].fHeading_Boom = Convert.ToSingle(Math.PI * 2) + this.exPosStruct[iIncoming].fHeading_Antenna2 * Convert.ToSingle(Math.PI / 180.0) - fHeadingOfVector;
				}
				else
				{
					this.exPosStruct[iIncoming].fHeading_Boom = this.exPosStruct[iIncoming].fHeading_Antenna2 * Convert.ToSingle(Math.PI / 180.0) - fHeadingOfVector;
				}
			}
		}

		/// <summary>
		/// Builds vBody_Ant1Ant2 from the auxiliary antenna readings and the
		/// antenna-to-swing-centre vector; in the default branch the result is (antenna2.X +
		/// swing.X, antenna2.Y + swing.Y, swing.Z - antenna2.Z).
		/// </summary>
		private void SetAntennaBodyes()
		{
			// Now, to set the vector back, in the right coordinate system.
			float diffY = -this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X;
			float diffX = -this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y;
			float diffZ = this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z;

			float Y = this.vOriginalAntenna2.X;
			float X = this.vOriginalAntenna2.Y;
			float Z = this.vOriginalAntenna2.Z;

			// Opposite signs of Y and diffY give the same -(|Y| + |diffY|) from either branch; for
			// example, Y 1 with diffY -0.5 gives -1.5.
			if (diffY > 0 && Y < 0)
			{
				this.vBody_Ant1Ant2 = new Vector3(Y - diffY, X - diffX, diffZ - Z);
			}
			else if (Y > 0 && diffY < 0)
			{
				this.vBody_Ant1Ant2 = new Vector3(diffY - Y, X - diffX, diffZ - Z);
			}
			else
			{
				this.vBody_Ant1Ant2 = new Vector3(Y - diffY, X - diffX, diffZ - Z);
			}
		}
		#endregion

		#region - Dispose.
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only when called with disposing true, then lets the
			// base class release its own resources.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region - Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Text = "CoordinateSetsForm";
        }
        #endregion
    }
}
