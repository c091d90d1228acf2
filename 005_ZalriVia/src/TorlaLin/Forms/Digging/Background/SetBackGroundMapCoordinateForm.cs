/*
 * Lets the user enter or capture one X/Y/Z coordinate of a background map, either as one step of a
 * wizard or as a standalone edit of a stored coordinate. The first constructor selects wizard mode
 * and the second selects edit mode with a target index. Both feed AddControlsAndCreateObjects,
 * which picks the buttons and the heading from that mode and typeOfCall. The coordinate list
 * struct is carried in, changed by the Next or Save handler, in most branches written through
 * zalriViaProjectSettingsIO, and handed to the next form before this form disposes itself. The
 * bucket button fills the three fields from the excavator's computed bucket position.
 */
using System;
using System.Windows.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Documentation.Kof;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Background;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.DrawingClasses.GraphicClasses;
using ZalriVia.DrawingClasses;
using TorlaLin.HelpClasses;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.Structs;
using TorlaLin.Documentation;
using TorlaLin.Forms.Calculators;
using ZalriVia;
using ZalriVia.Business.Kinematics;
using System.Drawing;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap;

namespace TorlaLin.Forms.Digging.Background
{
    /// <summary>
    /// Inherits the text fields sText_X/Y/Z, CalculatorText_X/Y/Z and the calculator buttons from
    /// CoordinateCalculatorForm, and adds the navigation and saving around them.
    /// </summary>
    public class SetBackGroundMapCoordinateForm : CoordinateCalculatorForm
    {
        //Standard Windows code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// True when built by the first constructor and false for the edit constructor. It selects
        /// the back-button style, whether Next is shown, and which branch every button handler
        /// takes.
        /// </summary>
        private bool bWizard;

        //own variables:
        private TypeOfCallBackGroundMap typeOfCall;

        //Buttons:
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private PictureBoxButton SaveButton;
        /// <summary>
        /// These two values are passed on unchanged to every form opened from here, so the chain of
        /// forms can later return to where it started.
        /// </summary>
        ToGoToWhenBackPushed toGoWhenBackPushed;
        ZalriViaProjectsValues.ToReturnTo toReturnTo;
        /// <summary>
        /// Created in AddControlsAndCreateObjects and used only by getBucketAngle_Pressed to
        /// compute the bucket position.
        /// </summary>
        DrawImageClass drawImageClass;
        String sProjectName;
        /// <summary>
        /// The background map being built or edited. Every handler passes this same struct on to
        /// the next form, so a coordinate added or replaced here travels with it.
        /// </summary>
        ZalriViaBackGroundMapStruct dCoordinatesList;
        /// <summary>
        /// Index to overwrite in edit mode; a negative value means a new coordinate is added
        /// instead. The wizard constructor never sets it, so it stays 0 there.
        /// </summary>
        int iCoordinateToReplace;

        /// <summary>
        /// Shown only when the position system is Double_GPS; pressing it fills the fields from the
        /// bucket position.
        /// </summary>
        PictureBoxButton getBucketAngle;

        #region Constructors
        //** Constructors *****************************************************
        public SetBackGroundMapCoordinateForm(MainMenuForm mainMenuFormIncoming, String sXTextIncoming, String sYTextIncoming, String sZTextIncoming, CoordinateCalcFormMode coordinateCalcformmodeincoming, String sProjectNameIncoming, ToGoToWhenBackPushed toGoWhenBackPushedIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, ZalriViaBackGroundMapStruct dCoordinatesListIncoming, TypeOfCallBackGroundMap typeOfCallIncoming)
        {
            //Standard Windows code
            InitializeComponent();

            typeOfCall = typeOfCallIncoming;
            dCoordinatesList = dCoordinatesListIncoming;
            toGoWhenBackPushed = toGoWhenBackPushedIncoming;
            mainMenuForm = mainMenuFormIncoming;
            sProjectName = sProjectNameIncoming;
            toReturnTo = toReturnToIncoming;
            this.coordinateCalcMode = coordinateCalcformmodeincoming;
            bWizard = true;
            // Three "0" values count as no input, so the fields start empty. If any one differs,
            // e.g. ("0", "0", "1.5"), all three are kept exactly as given.
            if (((sXTextIncoming == "0") && (sYTextIncoming == "0")) && (sZTextIncoming == "0"))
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

        /// <summary>
        /// Not a Wizard, only changes the coordinate
        /// </summary>
        public SetBackGroundMapCoordinateForm(MainMenuForm mainMenuFormIncoming, String sXTextIncoming, String sYTextIncoming, String sZTextIncoming, TextBoxFocus textBoxFocusesIncoming, CoordinateCalcFormMode coordinateCalcformmodeincoming, String sProjectNameIncoming, ToGoToWhenBackPushed toGoWhenBackPushedIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, ZalriViaBackGroundMapStruct dCoordinatesListIncoming, int iCoordinateToReplaceIncoming, TypeOfCallBackGroundMap typeOfCallIncoming)
        {
            //Standard Windows code
            InitializeComponent();

            typeOfCall = typeOfCallIncoming;
            dCoordinatesList = dCoordinatesListIncoming;
            toGoWhenBackPushed = toGoWhenBackPushedIncoming;
            mainMenuForm = mainMenuFormIncoming;
            sProjectName = sProjectNameIncoming;
            toReturnTo = toReturnToIncoming;
            this.coordinateCalcMode = coordinateCalcformmodeincoming;
            bWizard = false;
            // Only the edit constructor sets which text box starts with focus.
            this.textBoxFocues = textBoxFocusesIncoming;
            if (((sXTextIncoming == "0") && (sYTextIncoming == "0")) && (sZTextIncoming == "0"))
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
            // A negative index makes the Next and Save handlers add a coordinate rather than
            // overwrite one; see NextButton_Pressed.
            this.iCoordinateToReplace = iCoordinateToReplaceIncoming;
            AddControlsAndCreateObjects();
        }
        #endregion
        //** Controls ***************

        #region AddControlsAndCreateObjects
        public override void AddControlsAndCreateObjects()
        {
            // Sized to the full screen resolution and built in bucket reference mode; its
            // updateExcavator supplies the bucket coordinate.
            drawImageClass = new DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, enumReferenceMode.RefBucket);

            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            if (this.bWizard)
                BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            else
                BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            // Back is subscribed in both modes, but its handler branches on bWizard.
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            //Create the buttons:
            this.SaveButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            // Outside the wizard, and for AddCoordinateExisting, NextButton still holds a button:
            // a hidden Save-styled one. The subscription below and DisposeAndClose can therefore
            // treat it like the visible case.
            if ((this.bWizard) && (typeOfCall != TypeOfCallBackGroundMap.AddCoordinateExisting))
                NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
            else
            {
                NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                NextButton.Visible = false;
            }
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);
            // Save stays hidden until the list already holds at least one coordinate.
            if (dCoordinatesList.dVectorArray.Length < 1)
                SaveButton.Visible = false;



            //Set the heading
            switch (typeOfCall)
            {
                case TypeOfCallBackGroundMap.NewBackGroundMap:
                case TypeOfCallBackGroundMap.AddCoordinateExisting:
                    // Numbers the coordinate about to be added, one past the current count. With 2
                    // coordinates stored, the heading ends in "3:".
                    this.sHeading = this.mainMenuForm.allTextStrings.Project_Coordinate + " " + Convert.ToString(this.dCoordinatesList.dVectorArray.Length + 1) + ":";
                    break;
                case TypeOfCallBackGroundMap.ChangeCoordinateExisting:
                    // The zero-based index is shown one-based, so replacing index 2 shows "3",
                    // with no colon in this case.
                    this.sHeading = this.mainMenuForm.allTextStrings.Project_Coordinate + " " + Convert.ToString(this.iCoordinateToReplace + 1);
                    break;
                default:
                    break;
            }

            SetSettingsCalculatorButtons();
            SetSettingsTextBoxes();
            textPanelModeEnum = TextPanelMode.InFocus;
            DrawTextBoxes();
            getBucketAngle = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 2, 1), this.mainMenuForm.gmc.graphBitmapMet.DrawImageSizeAndPlace(ZalriVia.Presentation.Components.ImageFileRetriever.Digging_Bucket_167x128(), new Rectangle(0, 0, 128, 128), 0, 0), mainMenuForm.allTextStrings.Sensor_Bucket);
            getBucketAngle.Pressed += new EventHandler(getBucketAngle_Pressed);
            // The bucket button is only offered with a double-GPS setup; for any other position
            // system it stays hidden.
            if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS)
            {
                getBucketAngle.Visible = true;
            }
            else
            {
                getBucketAngle.Visible = false;
            }
        }
        #endregion

        #region GetBucketCoordinate
        private void getBucketAngle_Pressed(object sender, EventArgs e)
        {
            float user_algorithm_value_input_fl32 = 0.0f;
            HeightOfBucket heightOfBucket = HeightOfBucket.BelowTarget;
            // Runs on the same updateExcavator before GetRealBucketCoordinate. Its two ref outputs
            // are discarded here.
            drawImageClass.updateExcavator.EquateExcavator(ref user_algorithm_value_input_fl32, ref heightOfBucket, true);

            // The bucket position is derived from the current GPS position vector held in
            // mainMenuForm.gpsInformation.
            dVector3 dv3_backGd = drawImageClass.updateExcavator.GetRealBucketCoordinate(mainMenuForm.gpsInformation.GPS_Position_Vector3, 5);

            // Each axis is converted to text trimmed to 3 decimals and written into the inherited
            // CalculatorText properties, which replaces whatever the user had typed.
            CalculatorText_X = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dv3_backGd.X.ToString(),3);
            CalculatorText_Y = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dv3_backGd.Y.ToString(),3);
            CalculatorText_Z = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dv3_backGd.Z.ToString(),3);
        }
        #endregion

        #region Button pressed
        private void NextButton_Pressed(object sender, System.EventArgs e)
        {
            // Wizard mode converts the three texts through TodVector3 and always adds a
            // coordinate; edit mode parses each axis itself and may overwrite one instead.
            if (this.bWizard)
            {
                //Add the coordinate:
                dCoordinatesList.AddCoordinate(ZalriViaProjectsValues.TodVector3(sText_X, sText_Y, sText_Z));

                switch (this.typeOfCall)
                {
                    case TypeOfCallBackGroundMap.NewBackGroundMap:
                        // A new map loops back to the chooser form with the grown list, so the
                        // user picks how to get the next coordinate.
                        ChooseHowToGetCoordinateBackGroundMapForm chtgcbmf = new ChooseHowToGetCoordinateBackGroundMapForm(this.mainMenuForm, this.sProjectName, this.toGoWhenBackPushed, this.toReturnTo, this.dCoordinatesList, this.typeOfCall);
                        chtgcbmf.Visible = true;
                        chtgcbmf.Activate();
                        DisposeAndClose();
                        break;
                    case TypeOfCallBackGroundMap.AddCoordinateExisting:
                        // Adding to an existing map writes the list at once, then opens the map's
                        // coordinate view at index 0.
                        this.mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(this.sProjectName, this.dCoordinatesList, false, true, this.mainMenuForm);

                        EnterBackGroundMapForm ebgmf = new EnterBackGroundMapForm(this.mainMenuForm, this.toGoWhenBackPushed, this.sProjectName, this.dCoordinatesList.sName,
                            this.toReturnTo, this.dCoordinatesList, 0);
                        ebgmf.Visible = true;
                        ebgmf.Activate();
                        DisposeAndClose();
                        break;
                    // This case has no action, so Next leaves this form open.
                    case TypeOfCallBackGroundMap.ChangeCoordinateExisting:
                        break;
                    default:
                        break;
                }
            }
            else
            {
                double X = 0;
                double Y = 0;
                double Z = 0;

                // Each axis is parsed on its own. Any exception, such as FormatException on an
                // empty field, sets only that axis to 0, so "5", "", "2" becomes (5, 0, 2).
                try
                {
                    X = Convert.ToDouble(sText_X);
                }
                catch
                {
                    X = 0;
                }

                try
                {
                    Y = Convert.ToDouble(sText_Y);
                }
                catch
                {
                    Y = 0;
                }

                try
                {
                    Z = Convert.ToDouble(sText_Z);
                }
                catch
                {
                    Z = 0;
                }


                // The index decides between adding and overwriting. The overwrite branch assumes
                // the index lies within dVectorArray.
                if (this.iCoordinateToReplace < 0)
                {
                    //New:
                    dVector3 dVectorNew = new dVector3(X, Y, Z);
                    //Add the coordinate:
                    dCoordinatesList.AddCoordinate(dVectorNew);
                }
                else
                {
                    // The element is updated in place inside the array, so the struct passed on
                    // below already holds the new values.
                    this.dCoordinatesList.dVectorArray[this.iCoordinateToReplace].X = X;
                    this.dCoordinatesList.dVectorArray[this.iCoordinateToReplace].Y = Y;
                    this.dCoordinatesList.dVectorArray[this.iCoordinateToReplace].Z = Z;
                }
                // Edit mode always saves before navigating, passing false for the first flag,
                // unlike the wizard's finishing save.
                this.mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(this.sProjectName, this.dCoordinatesList, false, true, this.mainMenuForm);

                // A negative index is raised to 0 before it is handed on as the selected
                // coordinate, e.g. -1 becomes 0.
                if (this.iCoordinateToReplace < 0)
                {
                    this.iCoordinateToReplace = 0;
                }
                EnterBackGroundMapForm ebgmf = new EnterBackGroundMapForm(this.mainMenuForm, this.toGoWhenBackPushed, this.sProjectName, this.dCoordinatesList.sName,
                    this.toReturnTo, this.dCoordinatesList, this.iCoordinateToReplace);
                ebgmf.Visible = true;
                ebgmf.Activate();
                DisposeAndClose();

            }
        }

        /// <summary>
        /// Works like NextButton_Pressed, except for a new map in wizard mode. There the map is
        /// finished instead of looping back: it is written with the first flag true, and
        /// BackGroundMapForm opens. The edit-mode branch matches Next's.
        /// </summary>
        private void SaveButton_Pressed(object sender, System.EventArgs e)
        {
            if (this.bWizard)
            {
                //Add the coordinate:
                this.dCoordinatesList.AddCoordinate(ZalriViaProjectsValues.TodVector3(sText_X, sText_Y, sText_Z));

                switch (this.typeOfCall)
                {
                    case TypeOfCallBackGroundMap.NewBackGroundMap:
                        this.mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(this.sProjectName, this.dCoordinatesList, true, true, this.mainMenuForm);

                        BackGroundMapForm bgmf = new BackGroundMapForm(this.mainMenuForm, this.sProjectName, this.toGoWhenBackPushed, this.toReturnTo);
                        bgmf.Visible = true;
                        bgmf.Activate();
                        DisposeAndClose();
                        break;
                    case TypeOfCallBackGroundMap.AddCoordinateExisting:
                        this.mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(this.sProjectName, this.dCoordinatesList, false, true, this.mainMenuForm);

                        EnterBackGroundMapForm ebgmf = new EnterBackGroundMapForm(this.mainMenuForm, this.toGoWhenBackPushed, this.sProjectName, this.dCoordinatesList.sName,
                            this.toReturnTo, this.dCoordinatesList, 0);
                        ebgmf.Visible = true;
                        ebgmf.Activate();
                        DisposeAndClose();
                        break;
                    case TypeOfCallBackGroundMap.ChangeCoordinateExisting:
                        break;
                    default:
                        break;
                }
            }
            else
            {
                double X = 0;
                double Y = 0;
                double Z = 0;

                try
                {
                    X = Convert.ToDouble(sText_X);
                }
                catch
                {
                    X = 0;
                }

                try
                {
                    Y = Convert.ToDouble(sText_Y);
                }
                catch
                {
                    Y = 0;
                }

                try
                {
                    Z = Convert.ToDouble(sText_Z);
                }
                catch
                {
                    Z = 0;
                }


                if (this.iCoordinateToReplace < 0)
                {
                    //New:
                    dVector3 dVectorNew = new dVector3(X, Y, Z);
                    //Add the coordinate:
                    dCoordinatesList.AddCoordinate(dVectorNew);
                }
                else
                {
                    this.dCoordinatesList.dVectorArray[this.iCoordinateToReplace].X = X;
                    this.dCoordinatesList.dVectorArray[this.iCoordinateToReplace].Y = Y;
                    this.dCoordinatesList.dVectorArray[this.iCoordinateToReplace].Z = Z;
                }
                this.mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(this.sProjectName, this.dCoordinatesList, false, true, this.mainMenuForm);

                if (this.iCoordinateToReplace < 0)
                {
                    this.iCoordinateToReplace = 0;
                }
                EnterBackGroundMapForm ebgmf = new EnterBackGroundMapForm(this.mainMenuForm, this.toGoWhenBackPushed, this.sProjectName, this.dCoordinatesList.sName,
                    this.toReturnTo, this.dCoordinatesList, this.iCoordinateToReplace);
                ebgmf.Visible = true;
                ebgmf.Activate();
                DisposeAndClose();


            }
        }

        /// <summary>
        /// Back discards the typed values. The wizard returns to the chooser with the list as it
        /// arrived, and edit mode reopens the coordinate view without writing anything.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            if (this.bWizard)
            {
                ChooseHowToGetCoordinateBackGroundMapForm chtgcbmf = new ChooseHowToGetCoordinateBackGroundMapForm(this.mainMenuForm, this.sProjectName, this.toGoWhenBackPushed, this.toReturnTo, this.dCoordinatesList, this.typeOfCall);
                chtgcbmf.Visible = true;
                chtgcbmf.Activate();
                DisposeAndClose();
            }
            else
            {
                if (this.iCoordinateToReplace < 0)
                {
                    this.iCoordinateToReplace = 0;
                }
                EnterBackGroundMapForm ebgmf = new EnterBackGroundMapForm(this.mainMenuForm, this.toGoWhenBackPushed, this.sProjectName, this.dCoordinatesList.sName,
                    this.toReturnTo, this.dCoordinatesList, this.iCoordinateToReplace);
                ebgmf.Visible = true;
                ebgmf.Activate();
                DisposeAndClose();
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Handlers are removed before their buttons are disposed. Removal with a new EventHandler
        /// works because delegates for the same method and instance compare equal.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
            }
            if (SaveButton != null)
            {
                SaveButton.Pressed -= new EventHandler(this.SaveButton_Pressed);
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
                getBucketAngle.Pressed -= new EventHandler(this.getBucketAngle_Pressed);
            }
            if (getBucketAngle != null)
            {
                getBucketAngle.Dispose();
            }
            // The form itself is closed and disposed last, after all of its buttons.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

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

        #region Windows Form Designer generated code

        #region InitializeComponent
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
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
        #endregion
    }
}
