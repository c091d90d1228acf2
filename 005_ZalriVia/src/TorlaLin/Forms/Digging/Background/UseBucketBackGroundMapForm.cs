/*
 * A wizard step that captures the excavator bucket's current GPS position as a coordinate for a
 * background map. Each sensor event redraws the machine view and then re-subscribes, unless the
 * form is closing. Next and Save take the bucket position, reorder its axes and add an offset, and
 * append it to the coordinate list. Depending on the call type, they then open another wizard form
 * or write the map to the project settings first. DisposeAndClose waits for any drawing in
 * progress to finish before it detaches handlers and disposes the form.
 */
using System;
using System.Drawing;
using ZalriVia;
using Microsoft.DirectX;
using ZalriVia.DrawingClasses;
using ZalriVia.Business.Kinematics;
using TorlaLin.Enums;
using TorlaLin.HelpClasses;
using TorlaLin.Structs;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Controls;
using TorlaLin.Forms.Sensor;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Forms.Digging.Background
{
	public class UseBucketBackGroundMapForm : ZalriViaForm
	{

		/// <summary>
		/// Starts true so DisposeAndClose does not wait when no sensor event has arrived yet. The
		/// sensor handler sets it false while it draws and true again when it is done.
		/// </summary>
		private bool bFinishedDrawing = true;
		//variables
		private TypeOfCallBackGroundMap typeOfCall;

		/// <summary>
		/// The three wizard buttons are created in AddControlsAndCreateObjects, so they are still
		/// null if that method never ran, which is why disposal checks for null.
		/// </summary>
		private PictureBoxButton BackButton;
		private PictureBoxButton NextButton;
		private PictureBoxButton SaveButton;

		//bool to check if closing
		private bool bTimeTCLose;
		//temporary variables

		private DrawImageClass drawImageClass;

		//zalrivia
		private ToGoToWhenBackPushed toGoWhenBackPushed;

		private ZalriViaProjectsValues.ToReturnTo toReturnTo;

		private string sProjectName;
		/// <summary>
		/// Holds the map's coordinates collected so far and is handed on, including any newly added
		/// point, to whichever form opens next.
		/// </summary>
		private ZalriViaBackGroundMapStruct dCoordinatesList;

		/// <summary>
		/// The order matters: mainMenuForm must be assigned before drawImageClass is built, because
		/// the draw class reads the screen resolution from it. AddControlsAndCreateObjects runs
		/// last because it reads dCoordinatesList and typeOfCall.
		/// </summary>
		public UseBucketBackGroundMapForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, ToGoToWhenBackPushed toGoWhenBackPushedIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, ZalriViaBackGroundMapStruct dCoordinatesListIncoming, TypeOfCallBackGroundMap typeOfCallIncoming)
		{
            InitializeComponent();

            dCoordinatesList = dCoordinatesListIncoming;

            //zalrivia
            toGoWhenBackPushed = toGoWhenBackPushedIncoming;

			//set from incoming
			mainMenuForm = mainMenuFormIncoming;

			sProjectName = sProjectNameIncoming;

			toReturnTo = toReturnToIncoming;//zalrivia
			// The off-screen drawing surface matches the full screen resolution and uses bucket
			// reference mode.
			drawImageClass = new DrawImageClass(new System.Drawing.Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, ZalriVia.enumReferenceMode.RefBucket);//zalrivia

			typeOfCall = typeOfCallIncoming;

			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Paints the tracking header for the current machine mode, the instruction text and a
            // see-through illustration straight onto the form's graphics.
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.BackGroundMap_SetBucketPushNext, FontClass.Font_Regular_30f, new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(400, 10, 230, mainMenuForm.graphicParameters.BucketCalibrationLabelHeight)));
            mainMenuForm.gmc.graphBitmapMet.DrawWholebackGroundPictureSeeThrough(ZalriVia.Presentation.Components.ImageFileRetriever.Move_Illustration_Position1_640x360(), Graphics_ZalriViaForm);

            //buttons
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
			BackButton.Pressed += BackButton_Pressed;

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += NextButton_Pressed;

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Pressed += SaveButton_Pressed;

            // With zero stored coordinates only Next and Back are offered. If the call type is
            // also AddCoordinateExisting, Next is hidden too, and Back is the only button left.
            if (dCoordinatesList.dVectorArray.Length < 1)
            {
                SaveButton.Visible = false;
            }
            // When adding to an existing map, Save is the only way to store the captured point.
            if (typeOfCall == TypeOfCallBackGroundMap.AddCoordinateExisting)
            {
                NextButton.Visible = false;
            }

            //SensorData
            mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
		}

        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            bFinishedDrawing = false;
            if (mainMenuForm != null)
            {
                // Detaching before drawing keeps a new sensor event from entering this handler
                // while the current frame is still being drawn.
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
            // Once the circle centre is known, the excavator kinematics are updated. The float and
            // bucket-height arguments only satisfy the ref parameters, and their results are not
            // used here.
            if (mainMenuForm.gpsInformation.CircleCentreFound)
            {
                float burpFloat = 0;
                HeightOfBucket burpBucket = HeightOfBucket.BelowTarget;

                drawImageClass.updateExcavator.EquateExcavator(ref burpFloat, ref burpBucket, true);
            }
            else
            {
                // Without a circle centre the view switches to the turn view, and that bitmap is
                // shown.
                drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.turn;

                PictureBox_ZalriViaForm.Image = drawImageClass.ReturnScreenBitmap();
            }

            PictureBox_ZalriViaForm.Refresh();

            // bTimeTCLose is set by DisposeAndClose, so once closing has begun the handler stays
            // detached.
            if (!bTimeTCLose)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            // Releases the wait loop in DisposeAndClose.
            bFinishedDrawing = true;
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // If the circle centre has not been found, pressing Next does nothing.
            if (mainMenuForm.gpsInformation.CircleCentreFound)
            {
                //coordinates
                dVector3 coordinate = new dVector3(drawImageClass.updateExcavator.BucketPositionGPS.Z, drawImageClass.updateExcavator.BucketPositionGPS.X, drawImageClass.updateExcavator.BucketPositionGPS.Y);
                // The GPS position is reordered as (Z, X, Y) before the offset is added. For
                // example, a bucket at X=1, Y=2, Z=3 becomes (3, 1, 2), and then
                // ValueToSubtractFromEverything is added to it.
                coordinate = dVector3.Add(coordinate, mainMenuForm.ValueToSubtractFromEverything);
                dCoordinatesList.AddCoordinate(coordinate);

                switch (typeOfCall)
                {
                    // For a new map, the wizard returns to the chooser form so that more points
                    // can be added.
                    case TypeOfCallBackGroundMap.NewBackGroundMap:
                        new ChooseHowToGetCoordinateBackGroundMapForm(mainMenuForm, sProjectName, toGoWhenBackPushed, toReturnTo, dCoordinatesList, typeOfCall) { Visible = true }.Activate();
                        DisposeAndClose();
                        break;
                    case TypeOfCallBackGroundMap.AddCoordinateExisting:
                        // For an existing map, each point is written out at once before the entry
                        // form opens.
                        mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectName, dCoordinatesList, false, true, mainMenuForm);
                        new EnterBackGroundMapForm(mainMenuForm, toGoWhenBackPushed, sProjectName, dCoordinatesList.sName, toReturnTo, dCoordinatesList, default(int)) { Visible = true }.Activate();
                        break;
                }
            }
        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            // Save captures the point exactly as Next does, so the current bucket position is
            // always the last coordinate saved.
            if (mainMenuForm.gpsInformation.CircleCentreFound)
            {
                //coordinates
                dVector3 coordinate = new dVector3(drawImageClass.updateExcavator.BucketPositionGPS.Z, drawImageClass.updateExcavator.BucketPositionGPS.X, drawImageClass.updateExcavator.BucketPositionGPS.Y);
                coordinate = dVector3.Add(coordinate, mainMenuForm.ValueToSubtractFromEverything);
                dCoordinatesList.AddCoordinate(coordinate);

                switch (typeOfCall)
                {
                    case TypeOfCallBackGroundMap.NewBackGroundMap:
                        // A new map is written with the third argument set to true. The
                        // existing-map case passes false.
                        mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectName, dCoordinatesList, true, true, mainMenuForm);
                        new BackGroundMapForm(mainMenuForm, sProjectName, toGoWhenBackPushed, toReturnTo) { Visible = true }.Activate();
                        DisposeAndClose();
                        break;
                    case TypeOfCallBackGroundMap.AddCoordinateExisting:
                        mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectName, dCoordinatesList, false, true, mainMenuForm);
                        new EnterBackGroundMapForm(mainMenuForm, toGoWhenBackPushed, sProjectName, dCoordinatesList.sName, toReturnTo, dCoordinatesList, default(int)) { Visible = true }.Activate();
                        DisposeAndClose();
                        break;
                }
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Goes back to the chooser form with the coordinate list unchanged.
            new ChooseHowToGetCoordinateBackGroundMapForm(mainMenuForm, sProjectName, toGoWhenBackPushed, toReturnTo, dCoordinatesList, typeOfCall) { Visible = true }.Activate();
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            // The flag is set first so that a handler already running does not re-subscribe. The
            // empty loop then spins until that handler sets bFinishedDrawing back to true.
            bTimeTCLose = true;
            //wait until last drawing if finished
            do
            {
            }
            while (!bFinishedDrawing);

            //buttons
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= NextButton_Pressed;
            }
            if (SaveButton != null)
            {
                SaveButton.Pressed -= SaveButton_Pressed;
            }
            if (mainMenuForm != null)
            {
                // Removal matches on target and method, so the new delegate detaches the one added
                // earlier. Removing a handler that is not attached does nothing, so the repeat
                // below is harmless.
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            //form stuff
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
            if (SaveButton != null)
            {
                SaveButton.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (drawImageClass != null)
            {
                drawImageClass.Dispose();
            }

            // Performs the actual close and dispose of the form after all of its resources have
            // been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard designer disposal: the components container is disposed only on an explicit
        /// dispose, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI-based auto-scaling and a fixed designer client size. The layout is suspended
        /// and then resumed without forcing a layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            //
            //FirstPointTrenchBottomForm
            //			
            AutoScaleDimensions = new SizeF(96.0f, 96.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(638, 455);
            Name = "FirstPointTrenchBottomForm";
            Text = "FirstPointTrenchBottomForm";
            ResumeLayout(false);
        }
    }
}
