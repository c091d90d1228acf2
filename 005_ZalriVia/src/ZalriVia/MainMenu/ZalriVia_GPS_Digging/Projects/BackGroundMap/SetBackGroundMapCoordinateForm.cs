/*
 * Lets the user type a background-map coordinate into the inherited calculator, or fill it from
 * the bucket position, and then stores it in the coordinate collection. The first constructor
 * serves the wizard (bWizard true) and always appends a new coordinate. The second is used outside
 * the wizard and either appends or overwrites the coordinate at iCoordinateToReplace.
 * AddControlsAndCreateObjects chooses the button kinds and the heading from bWizard and
 * typeOfCall, so every field must be set before it runs. Next and Save add or replace the
 * coordinate, may write the collection for the project, and open either the choose-how step, the
 * background-map form or the map entry form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using IxraVo.Vector;
using ZalriVia.GraphicClasses;
using ZalriVia.DrawingClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Excavator_Coordinates;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using TalraZo.Serialization.NewEventAndDelegates;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap
{
    /// <summary>
    /// Reads the entered values from the base calculator's sText_X, sText_Y and sText_Z, and writes
    /// bucket readings back through its CalculatorText_X, CalculatorText_Y and CalculatorText_Z.
    /// </summary>
    internal class SetBackGroundMapCoordinateForm : CoordinateCalculatorForm
    {
        private TypeOfCallBackGroundMap typeOfCall;

        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private PictureBoxButton SaveButton;

        /// <summary>
        /// Built with the screen size and the bucket reference mode; in this form it is used only
        /// to compute the bucket coordinate for the bucket button.
        /// </summary>
        private DrawImageClass drawImageClass;

        /// <summary>
        /// True from the first constructor and false from the second. It selects the wizard or
        /// regular back button, and it decides whether Next and Save append through TodVector3 or
        /// parse the text and then append or replace.
        /// </summary>
        private bool bWizard;

        private ToGoToWhenBackPushed toGoWhenBackPushed;

        private ZalriViaProjectsValues.ToReturnTo toReturnTo;

        private string sProjectName;

        private ZalriViaBackGroundMapStruct dCoordinatesList;

        private PictureBoxButton getBucketAngle;

        /// <summary>
        /// Set only by the second constructor, where a negative value means append and any other
        /// value is the index to overwrite; in wizard mode it keeps its default of 0.
        /// </summary>
        private int iCoordinateToReplace;

        internal SetBackGroundMapCoordinateForm(MainMenuForm mainMenuFormIncoming, string sXTextIncoming,
               string sYTextIncoming, string sZTextIncoming,
               CoordinateCalculatorForm.CoordinateCalcFormMode coordinateCalcformmodeincoming, string sProjectNameIncoming,
               ToGoToWhenBackPushed toGoWhenBackPushedIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming,
               ZalriViaBackGroundMapStruct dCoordinatesListIncoming, TypeOfCallBackGroundMap typeOfCallIncoming)
        {
            InitializeComponent();

            typeOfCall = typeOfCallIncoming;

            dCoordinatesList = dCoordinatesListIncoming;

            toGoWhenBackPushed = toGoWhenBackPushedIncoming;
            mainMenuForm = mainMenuFormIncoming;
            sProjectName = sProjectNameIncoming;

            toReturnTo = toReturnToIncoming;

            coordinateCalcMode = coordinateCalcformmodeincoming;
            bWizard = true;

            // Three "0" strings are treated as no value, so the fields start empty; any other
            // combination, such as "0", "5", "0", is kept as given.
            if (sXTextIncoming == "0" && sYTextIncoming == "0" && sZTextIncoming == "0")
            {
                sText_X = "";
                sText_Y = "";
                sText_Z = "";
            }
            else
            {
                sText_X = sXTextIncoming;
                sText_Y = sYTextIncoming;
                sText_Z = sZTextIncoming;
            }

            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        internal SetBackGroundMapCoordinateForm(MainMenuForm mainMenuFormIncoming, string sXTextIncoming,
                string sYTextIncoming, string sZTextIncoming, TextBoxFocus textBoxFocusesIncoming,
                CoordinateCalculatorForm.CoordinateCalcFormMode coordinateCalcformmodeincoming, string sProjectNameIncoming,
                ToGoToWhenBackPushed toGoWhenBackPushedIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming,
                ZalriViaBackGroundMapStruct dCoordinatesListIncoming, int iCoordinateToReplaceIncoming, 
                TypeOfCallBackGroundMap typeOfCallIncoming)
        {
            InitializeComponent();

            typeOfCall = typeOfCallIncoming;

            dCoordinatesList = dCoordinatesListIncoming;

            toGoWhenBackPushed = toGoWhenBackPushedIncoming;
            mainMenuForm = mainMenuFormIncoming;
            sProjectName = sProjectNameIncoming;

            toReturnTo = toReturnToIncoming;

            coordinateCalcMode = coordinateCalcformmodeincoming;
            bWizard = false;
            // Carries the text-box focus given by the caller into the base calculator.
            textBoxFocues = textBoxFocusesIncoming;

            if (sXTextIncoming == "0" && sYTextIncoming == "0" && sZTextIncoming == "0")
            {
                sText_X = "";
                sText_Y = "";
                sText_Z = "";
            }
            else
            {
                sText_X = sXTextIncoming;
                sText_Y = sYTextIncoming;
                sText_Z = sZTextIncoming;
            }

            mainMenuForm = mainMenuFormIncoming;

            iCoordinateToReplace = iCoordinateToReplaceIncoming;

            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            // Created before the buttons because the bucket button handler needs it to turn the
            // GPS position into a bucket coordinate.
            drawImageClass = new DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, enumReferenceMode.RefBucket);

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), base.Graphics_ZalriViaForm, mainMenuForm);

            // The wizard uses the wizard back button; the edit path from the map entry form uses
            // the regular one.
            if (bWizard)
            {
                BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            }
            else
            {
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            }

            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);

            // Outside a new-map wizard, the Next slot is filled with a hidden Save-style button,
            // so NextButton is never null and its handler can be attached without a check.
            if (bWizard && typeOfCall != TypeOfCallBackGroundMap.AddCoordinateExisting)
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            }
            else
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
                NextButton.Visible = false;
            }

            NextButton.Pressed += new EventHandler(NextButton_Pressed);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);

            // Save needs at least one stored coordinate, so with none stored only Next is shown.
            if (dCoordinatesList.dVectorArray.Length < 1)
            {
                SaveButton.Visible = false;
            }

            // The new and add headings number the coordinate to be appended, so 3 stored gives 4.
            // The change heading numbers the replaced index from one, so index 0 gives 1, and it
            // has no colon.
            switch (typeOfCall)
            {
                case TypeOfCallBackGroundMap.NewBackGroundMap:
                    sHeading = mainMenuForm.allTextStrings.Project_Coordinate + " " + System.Convert.ToString(dCoordinatesList.dVectorArray.Length + 1) + ":";
                    break;

                case TypeOfCallBackGroundMap.AddCoordinateExisting:
                    sHeading = mainMenuForm.allTextStrings.Project_Coordinate + " " + System.Convert.ToString(dCoordinatesList.dVectorArray.Length + 1) + ":";
                    break;

                case TypeOfCallBackGroundMap.ChangeCoordinateExisting:
                    sHeading = mainMenuForm.allTextStrings.Project_Coordinate + " " + System.Convert.ToString(iCoordinateToReplace + 1);
                    break;

            }

            // Calculator buttons and text boxes are configured before the boxes are drawn in focus
            // mode.
            SetSettingsCalculatorButtons();
            SetSettingsTextBoxes();
            textPanelModeEnum = TextPanelMode.InFocus;
            DrawTextBoxes();

            // Bottom-left button with a bucket image and label that fills the calculator from the
            // current bucket position.
            getBucketAngle
                = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 2, 1),
                                                                  mainMenuForm.gmc.graphBitmapMet.DrawImageSizeAndPlace(CalriLio.PNGImageNamed.Digging_Bucket_167x128(),
                                                                                                                        new Rectangle(0, 0, 128, 128), 0, 0),
                                                                                                                        mainMenuForm.allTextStrings.Sensor_Bucket);

            getBucketAngle.Pressed += new EventHandler(getBucketAngle_Pressed);


            // The bucket button is shown only when the position system is Double_GPS.
            if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS)
            {
                getBucketAngle.Visible = true;
            }
            else
            {
                getBucketAngle.Visible = false;
            }
        }

        /// <summary>
        /// EquateExcavator first updates the excavator state, then GetRealBucketCoordinate derives
        /// the bucket coordinate from the current GPS position. Each axis is written to the
        /// calculator text with 3 decimals.
        /// </summary>
        private void getBucketAngle_Pressed(object sender, EventArgs e)
        {
            float bucketAngle = 0;

            HeightOfBucket heightOfBucket = HeightOfBucket.BelowTarget;

            drawImageClass.updateExcavator.EquateExcavator(ref bucketAngle, ref heightOfBucket, true);

            dVector3 tempGpsVector = drawImageClass.updateExcavator.GetRealBucketCoordinate(mainMenuForm.gpsInformation.GPS_Position_Vector3, 5);

            CalculatorText_X = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(tempGpsVector.X.ToString(), 3);
            CalculatorText_Y = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(tempGpsVector.Y.ToString(), 3);
            CalculatorText_Z = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(tempGpsVector.Z.ToString(), 3);
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // In wizard mode the typed text goes through TodVector3 and is always appended. A new
            // map then returns to the choose-how step for the next coordinate; an existing map is
            // written with its first flag false and opens the entry form at index 0.
            if (bWizard)
            {
                dCoordinatesList.AddCoordinate(ZalriVia_GPS_Digging.Projects.NewProjects.ZalriViaProjectsValues.TodVector3(sText_X, sText_Y, sText_Z));

                switch (typeOfCall)
                {
                    case TypeOfCallBackGroundMap.NewBackGroundMap:
                        ChooseHowToGetCoordinateBackGroundMapForm tempChoose = new ChooseHowToGetCoordinateBackGroundMapForm(mainMenuForm, sProjectName, toGoWhenBackPushed, toReturnTo, dCoordinatesList, typeOfCall);
                        tempChoose.Visible = true;
                        tempChoose.Activate();
                        DisposeAndClose();
                        break;

                    case TypeOfCallBackGroundMap.AddCoordinateExisting:
                        mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectName, dCoordinatesList, false, true, mainMenuForm);
                        EnterBackGroundMapForm tempBackGroundMap = new EnterBackGroundMapForm(mainMenuForm, toGoWhenBackPushed, sProjectName, dCoordinatesList.sName, toReturnTo, dCoordinatesList, 0);
                        tempBackGroundMap.Visible = true;
                        tempBackGroundMap.Activate();
                        DisposeAndClose();
                        break;
                }
            }
            else
            {
                // Each axis is parsed on its own, and text that cannot be parsed becomes 0, so X
                // "abc" with Y "2" and Z "3" gives (0, 2, 3).
                double tempX = 0;
                double tempY = 0;
                double tempZ = 0;

                try
                {
                    tempX = System.Convert.ToDouble(sText_X);
                }
                catch
                {
                    tempX = 0;
                }

                try
                {
                    tempY = System.Convert.ToDouble(sText_Y);
                }
                catch
                {
                    tempY = 0;
                }

                try
                {
                    tempZ = System.Convert.ToDouble(sText_Z);
                }
                catch
                {
                    tempZ = 0;
                }


                // A negative index appends; otherwise the three axes of the existing entry are
                // overwritten in place, which needs the index to lie within dVectorArray.
                if (iCoordinateToReplace < 0)
                {
                    dVector3 tempdVectorArray = new dVector3(tempX, tempY, tempZ);
                    dCoordinatesList.AddCoordinate(tempdVectorArray);
                }
                else
                {

                    dCoordinatesList.dVectorArray[iCoordinateToReplace].X = tempX;
                    dCoordinatesList.dVectorArray[iCoordinateToReplace].Y = tempY;
                    dCoordinatesList.dVectorArray[iCoordinateToReplace].Z = tempZ;
                }

                mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectName, dCoordinatesList, false, true, mainMenuForm);

                // After an append the entry form opens at index 0; after a replace it opens at the
                // replaced index.
                if (iCoordinateToReplace < 0)
                    iCoordinateToReplace = 0;

                EnterBackGroundMapForm temp = new EnterBackGroundMapForm(mainMenuForm, 
                                                                         toGoWhenBackPushed, 
                                                                         sProjectName, 
                                                                         dCoordinatesList.sName, 
                                                                         toReturnTo, 
                                                                         dCoordinatesList, 
                                                                         iCoordinateToReplace);
                temp.Visible = true;
                temp.Activate();
                DisposeAndClose();
            }
        }

        /// <summary>
        /// Differs from Next only for a new map in wizard mode: the collection is written with its
        /// first flag true and the flow ends at the background-map form instead of asking for
        /// another coordinate.
        /// </summary>
        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            if (bWizard)
            {
                dCoordinatesList.AddCoordinate(ZalriVia_GPS_Digging.Projects.NewProjects.ZalriViaProjectsValues.TodVector3(sText_X, sText_Y, sText_Z));

                switch (typeOfCall)
                {
                    case TypeOfCallBackGroundMap.AddCoordinateExisting:
                        mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectName, dCoordinatesList, false, true, mainMenuForm);
                        EnterBackGroundMapForm tempBackGroundMap = new EnterBackGroundMapForm(mainMenuForm, toGoWhenBackPushed, sProjectName, dCoordinatesList.sName, toReturnTo, dCoordinatesList, 0);
                        tempBackGroundMap.Visible = true;
                        tempBackGroundMap.Activate();
                        DisposeAndClose();
                        break;

                    case TypeOfCallBackGroundMap.NewBackGroundMap:
                        mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectName, dCoordinatesList, true, true, mainMenuForm);
                        BackGroundMapForm backGroundForm = new BackGroundMapForm(mainMenuForm, sProjectName, toGoWhenBackPushed, toReturnTo);
                        backGroundForm.Visible = true;
                        backGroundForm.Activate();
                        DisposeAndClose();
                        break;
                }
            }
            else
            {
                // Same parse, append-or-replace and write steps as the non-wizard Next path,
                // ending at the map entry form.
                double tempX = 0;
                double tempY = 0;
                double tempZ = 0;

                try
                {
                    tempX = System.Convert.ToDouble(sText_X);
                }
                catch
                {
                    tempX = 0;
                }

                try
                {
                    tempY = System.Convert.ToDouble(sText_Y);
                }
                catch
                {
                    tempY = 0;
                }

                try
                {
                    tempZ = System.Convert.ToDouble(sText_Z);
                }
                catch
                {
                    tempZ = 0;
                }


                if (iCoordinateToReplace < 0)
                {
                    dVector3 tempdVectorArray = new dVector3(tempX, tempY, tempZ);
                    dCoordinatesList.AddCoordinate(tempdVectorArray);
                }
                else
                {
                    dCoordinatesList.dVectorArray[iCoordinateToReplace].X = tempX;
                    dCoordinatesList.dVectorArray[iCoordinateToReplace].Y = tempY;
                    dCoordinatesList.dVectorArray[iCoordinateToReplace].Z = tempZ;
                }

                mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectName, dCoordinatesList, false, true, mainMenuForm);

                if (iCoordinateToReplace < 0)
                    iCoordinateToReplace = 0;

                EnterBackGroundMapForm temp = new EnterBackGroundMapForm(mainMenuForm,
                                                                         toGoWhenBackPushed,
                                                                         sProjectName,
                                                                         dCoordinatesList.sName,
                                                                         toReturnTo,
                                                                         dCoordinatesList,
                                                                         iCoordinateToReplace);
                temp.Visible = true;
                temp.Activate();
                DisposeAndClose();
            }
        }

        /// <summary>
        /// In the wizard, Back returns to the choose-how step without adding the typed coordinate,
        /// and that step's own Back then removes the way recorded for it. Outside the wizard it
        /// returns to the entry form, at index 0 after an append.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (bWizard)
            {
                ChooseHowToGetCoordinateBackGroundMapForm tempChoose = new ChooseHowToGetCoordinateBackGroundMapForm(mainMenuForm, sProjectName, toGoWhenBackPushed, toReturnTo, dCoordinatesList, typeOfCall);
                tempChoose.Visible = true;
                tempChoose.Activate();
                DisposeAndClose();
            }
            else
            {
                if (iCoordinateToReplace < 0)
                    iCoordinateToReplace = 0;

                EnterBackGroundMapForm temp = new EnterBackGroundMapForm(mainMenuForm, toGoWhenBackPushed, sProjectName, dCoordinatesList.sName, toReturnTo, dCoordinatesList, iCoordinateToReplace);
                temp.Visible = true;
                temp.Activate();
                DisposeAndClose();
            }
        }






        #region standard methods

        /// <summary>
        /// Detaches each handler, including the bucket button's, and disposes the buttons before
        /// CloseAndDispose closes the form; the null checks let this run even if a control was
        /// never created.
        /// </summary>
        internal override void DisposeAndClose()
        {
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

            if (getBucketAngle != null)
            {
                getBucketAngle.Pressed -= new EventHandler(getBucketAngle_Pressed);
            }

            if (getBucketAngle != null)
            {
                getBucketAngle.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region "Windows Form Designer generated code "

        //Form overrides dispose to clean up the component list.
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

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer setup only; the calculator controls and buttons are built in
        /// AddControlsAndCreateObjects.
        /// </summary>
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

        #endregion
        #endregion
    }
}
