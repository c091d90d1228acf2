/*
 * Records the excavator bucket's current GPS position as one coordinate of a background map that
 * is either new or being extended. Each NewSensorData event from the serial port supervisor runs a
 * handler. When the circle centre is found, the handler updates the excavator model; otherwise it
 * draws a turn view into the form's picture box. Next and Save both convert the bucket position
 * and add it to dCoordinatesList, then move on according to typeOfCall. Save and the existing-map
 * case write the struct to the project settings. The handler and DisposeAndClose share bTimeTCLose
 * and bFinishedDrawing, which hold disposal back until a running redraw has finished.
 */
using System;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using System.Drawing;

using NewNetDXFCE;
using ClassDefinitions;
using IxraVo.Vector;


using CalriLio;

using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.Sensor.SerialPortIO;

using ZalriVia.DrawingClasses;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap
{
    internal class UseBucketBackGroundMapForm : ZalriViaForm
    {
        /// <summary>
        /// Either NewBackGroundMap or AddCoordinateExisting; decides whether Next is shown and
        /// where Next and Save lead.
        /// </summary>
        private TypeOfCallBackGroundMap typeOfCall;
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private PictureBoxButton SaveButton;
        /// <summary>
        /// Set by DisposeAndClose; once it is true, the sensor handler does not subscribe itself
        /// again when it finishes.
        /// </summary>
        private bool bTimeTCLose;
        /// <summary>
        /// Renders the excavator view in bucket reference mode and supplies updateExcavator, whose
        /// BucketPositionGPS is the point that gets recorded.
        /// </summary>
        private DrawImageClass drawImageClass;
        private ToGoToWhenBackPushed toGoWhenBackPushed;
        private ZalriViaProjectsValues.ToReturnTo toReturnTo;
        private string sProjectName;

        /// <summary>
        /// Coordinates collected so far; passed to the next form so that points accumulate across
        /// the wizard steps.
        /// </summary>
        private ZalriViaBackGroundMapStruct dCoordinatesList;
        /// <summary>
        /// False only while the sensor handler is running, and DisposeAndClose waits on it. It
        /// starts as true so that closing before any sensor data arrives does not wait.
        /// </summary>
        private bool bFinishedDrawing = true;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The draw helper is sized to the full screen resolution. It must exist before
        /// AddControlsAndCreateObjects, which subscribes the sensor handler that uses it.
        /// </summary>
        internal UseBucketBackGroundMapForm(MainMenuForm mainMenuFormIncoming,  string sProjectNameIncoming, ToGoToWhenBackPushed toGoWhenBackPushedIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, ZalriViaBackGroundMapStruct dCoordinatesListIncoming, TypeOfCallBackGroundMap typeOfCallIncoming)
        {
            InitializeComponent();
            dCoordinatesList = dCoordinatesListIncoming;
            toGoWhenBackPushed = toGoWhenBackPushedIncoming;
            mainMenuForm = mainMenuFormIncoming;

            sProjectName = sProjectNameIncoming;

            toReturnTo = toReturnToIncoming;


            drawImageClass = new DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, enumReferenceMode.RefBucket);
            typeOfCall = typeOfCallIncoming;
            AddControlsAndCreateObjects();

        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.BackGroundMap_SetBucketPushNext, FontClass.Font_Regular_30f, new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(400f, 10f, 230f, mainMenuForm.graphicParameters.BucketCalibrationLabelHeight)));
            
            mainMenuForm.gmc.graphBitmapMet.DrawWholebackGroundPictureSeeThrough(PNGImageNamed.Move_Illustration_Position1_640x360(), Graphics_ZalriViaForm);
            
            

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);


          
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);



            // Save is offered only once the list already holds a point, so the first point of a
            // map can only be added through Next.
            if (dCoordinatesList.dVectorArray.Length < 1)
            {
                SaveButton.Visible = false;
            }

            // When adding to an existing map only Save is offered; if the list is also empty,
            // neither button is shown.
            if (typeOfCall == TypeOfCallBackGroundMap.AddCoordinateExisting)
            {

               
                NextButton.Visible = false;
               
            }


            // Subscribed last, after all controls exist, because the handler draws into
            // PictureBox_ZalriViaForm.
            mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);


        }

        /// <summary>
        /// Detaches itself on entry and reattaches at the end unless closing has begun, so one
        /// frame is handled at a time. A close requested in the meantime ends the chain after the
        /// current frame.
        /// </summary>
        void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            bFinishedDrawing = false;

            if (mainMenuForm != null)
            { 
            mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }


            // With the circle centre found, the excavator model is updated; the ref values it
            // fills are locals and are not used further here.
            if (mainMenuForm.gpsInformation.CircleCentreFound)
            {
                
                    float iDiffMotorSensor= 0;
                
                    HeightOfBucket heightOfBucket=HeightOfBucket.BelowTarget;

                    drawImageClass.updateExcavator.EquateExcavator(ref iDiffMotorSensor, ref heightOfBucket, true);
            
                
            }
            else
            {
                
                // Without a circle centre, a turn view is drawn and set as the picture box image.
                drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.turn;
                PictureBox_ZalriViaForm.Image = drawImageClass.ReturnScreenBitmap();
              
              
            }



            // Refreshed in both cases so the latest drawing appears.
            PictureBox_ZalriViaForm.Refresh();

            if (bTimeTCLose == false)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }


            bFinishedDrawing = true;
        }

        /// <summary>
        /// Records a point only when the circle centre is found; otherwise the press does nothing.
        /// </summary>
        void NextButton_Pressed(object sender, EventArgs e)
        {
            
            if (mainMenuForm.gpsInformation.CircleCentreFound)
            {

                // The bucket position's components go to the dVector3 constructor in the order Z,
                // X, Y; for example, X=10, Y=20, Z=3 gives (3, 10, 20) before the offset is added.
                IxraVo.Vector.dVector3 iVector =new dVector3(drawImageClass.updateExcavator.BucketPositionGPS.Z, drawImageClass.updateExcavator.BucketPositionGPS.X, drawImageClass.updateExcavator.BucketPositionGPS.Y);

                // mainMenuForm.ValueToSubtractFromEverything is added with dVector3.Add to give
                // the stored coordinate.
                iVector = dVector3.Add(iVector, mainMenuForm.ValueToSubtractFromEverything);


                dCoordinatesList.AddCoordinate(iVector);
            
            
            
                // For a new map the point is kept in memory only, and the user goes on to choose
                // how to get the next coordinate; nothing is written yet.
                switch(typeOfCall)
                {
                    case TypeOfCallBackGroundMap.NewBackGroundMap:

                    
                  
                    
                   
                        ChooseHowToGetCoordinateBackGroundMapForm chooseHowToGetCoordinateBackGroundMapForm = new 
    ChooseHowToGetCoordinateBackGroundMapForm(mainMenuForm, sProjectName, toGoWhenBackPushed, toReturnTo, dCoordinatesList, typeOfCall);

                        chooseHowToGetCoordinateBackGroundMapForm.Visible = true;
                        chooseHowToGetCoordinateBackGroundMapForm.Activate();
           
                        DisposeAndClose();


                        break;

                    // For an existing map, the list is written at once with the flags false and
                    // true, and EnterBackGroundMapForm opens on that map by its sName.
                    case TypeOfCallBackGroundMap.AddCoordinateExisting:

                    
                            //Being safe.
                            mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectName, dCoordinatesList, false, true, mainMenuForm);

                    

                    
                   
                        EnterBackGroundMapForm enterBackGroundMapForm = new EnterBackGroundMapForm(mainMenuForm, toGoWhenBackPushed, sProjectName, dCoordinatesList.sName, toReturnTo, dCoordinatesList, 0);
                        enterBackGroundMapForm.Visible = true;
                        enterBackGroundMapForm.Activate();

                        break;
                }
            }
            
           
          
        }

        /// <summary>
        /// Performs the same capture as Next and then ends the coordinate collection; again nothing
        /// happens unless the circle centre is found.
        /// </summary>
        void SaveButton_Pressed(object sender, EventArgs e)
        {
            
            if (mainMenuForm.gpsInformation.CircleCentreFound)
            {
                IxraVo.Vector.dVector3 iVector = new dVector3(drawImageClass.updateExcavator.BucketPositionGPS.Z, drawImageClass.updateExcavator.BucketPositionGPS.X, drawImageClass.updateExcavator.BucketPositionGPS.Y);

                iVector = dVector3.Add(iVector, mainMenuForm.ValueToSubtractFromEverything);


                dCoordinatesList.AddCoordinate(iVector);
           
 
            
                switch (typeOfCall)
                {
                    // Existing map: written with the flags false and true, then the form returns
                    // to EnterBackGroundMapForm and closes itself.
                    case TypeOfCallBackGroundMap.AddCoordinateExisting:

                        //Being safe.
                        mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectName, dCoordinatesList, false, true, mainMenuForm);

                    
                  


                        EnterBackGroundMapForm enterBackGroundMapForm = new EnterBackGroundMapForm(mainMenuForm, toGoWhenBackPushed, sProjectName, dCoordinatesList.sName, toReturnTo, dCoordinatesList, 0);
                        enterBackGroundMapForm.Visible = true;
                        enterBackGroundMapForm.Activate();

                        DisposeAndClose();

                        break;

                    // New map: written with the first flag true, unlike the existing-map case,
                    // then BackGroundMapForm opens and this form closes.
                    case TypeOfCallBackGroundMap.NewBackGroundMap:


             
                    
                            mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectName, dCoordinatesList, true, true, mainMenuForm);

                        BackGroundMapForm backgroundMapform = new BackGroundMapForm(mainMenuForm, sProjectName, toGoWhenBackPushed, toReturnTo);

                        backgroundMapform.Visible = true;
                        backgroundMapform.Activate();
                        DisposeAndClose();

                        break;


                }
            }


        }



        /// <summary>
        /// Goes back one step without adding a point; dCoordinatesList and typeOfCall are passed on
        /// unchanged, so the points collected so far are kept.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            ChooseHowToGetCoordinateBackGroundMapForm chooseHowToGetCoordinateBackGroundMapForm = new ChooseHowToGetCoordinateBackGroundMapForm(mainMenuForm, sProjectName, toGoWhenBackPushed, toReturnTo, dCoordinatesList, typeOfCall);

            chooseHowToGetCoordinateBackGroundMapForm.Visible = true;
            chooseHowToGetCoordinateBackGroundMapForm.Activate();


            DisposeAndClose();
        }


        /// <summary>
        /// Closing order: stop the sensor chain, wait for any running redraw, detach all handlers,
        /// then dispose the controls and drawImageClass before the form itself.
        /// </summary>
        internal override void DisposeAndClose()
        {

            // Tells the sensor handler not to subscribe again when it finishes.
            bTimeTCLose = true;

            // Spins until bFinishedDrawing is true again, so that drawImageClass and the picture
            // box below are not disposed while the handler is still using them.
            do
            { 
            
            }while(bFinishedDrawing==false);


            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            if (SaveButton != null)
            {
                SaveButton.Pressed -= new EventHandler(SaveButton_Pressed);
            }
            if (mainMenuForm != null)
            {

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
            if (SaveButton != null)
            {

                SaveButton.Dispose();

            }
            if (PictureBox_ZalriViaForm != null)
            {

                PictureBox_ZalriViaForm.Dispose();




            }



            // Disposed after the handlers are detached, so the sensor handler no longer reaches
            // it.
            if (drawImageClass != null)
            {
                drawImageClass.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }


        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AutoScaleDimensions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);

        }



        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
