/*
 * Lets the user enter, or read from the excavator, one X/Y/Z coordinate for a BaugrubeClass,
 * either as a step of a wizard or when editing one stored point. In wizard mode the fields start
 * empty, and Next appends the point, lets baugrubeClass step forward and closes this form. In edit
 * mode the fields show the current point to three decimals, and Next replaces the chosen
 * coordinate, saves and returns to the coordinates list form. The bucket button fills the
 * calculator fields from the computed bucket position when the GPS circle centre is known. A point
 * equal to the last stored coordinate is always rejected with an error form.
 */
using ZalriVia;
using ZalriVia.Business.Entities;
using ZalriVia.Business.Kinematics;
using ZalriVia.DrawingClasses;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Calculators;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;

namespace TorlaLin.Forms.Digging.Projects
{
    public class SetCoordinatesBaugrubeForm : CoordinateCalculatorForm
    {
        private PictureBoxButton BackButton;

        private PictureBoxButton NextButton;

        private PictureBoxButton SaveButton;

        /// <summary>
        /// Not read here except to pass it unchanged to StepForward and StepBackWardAndRemove.
        /// </summary>
        private bool forward;

        /// <summary>
        /// Chooses between wizard and edit behaviour for the initial text, the button types, and
        /// what Next and Back do.
        /// </summary>
        private bool bWizard;

        private PictureBoxButton getBucketAngle;

        /// <summary>
        /// Built in AddControlsAndCreateObjects for the screen resolution in bucket reference mode,
        /// and used only to compute the bucket coordinate.
        /// </summary>
        private DrawImageClass drawImageClass;

        private BaugrubeClass baugrubeClass;

        private IContainer components;

        public SetCoordinatesBaugrubeForm(MainMenuForm mainMenuFormIncoming, ZalriViaProjectsValues zalriViaProjectValuesIncoming, BaugrubeClass baugrubeClass, bool forward, bool wizard)
        {
            InitializeComponent();
            // The calculator mode comes from baugrubeClass and is set before any controls are
            // built.
            coordinateCalcMode = baugrubeClass.SetCoordinateCalcMode();
            base.mainMenuForm = mainMenuFormIncoming;
            base.zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            this.forward = forward;
            bWizard = wizard;
            this.baugrubeClass = baugrubeClass;
            if (!wizard)
            {
                // Edit mode shows the stored point with three decimals, e.g. an X of 12.3456
                // appears as 12.346.
                base.sText_X = baugrubeClass.GetCoordinateToDisplayInWizard().X.ToString("F3");
                base.sText_Y = baugrubeClass.GetCoordinateToDisplayInWizard().Y.ToString("F3");
                base.sText_Z = baugrubeClass.GetCoordinateToDisplayInWizard().Z.ToString("F3");
            }
            else
            {
                // Wizard mode starts with empty fields so the user enters a new point.
                sText_X = "";
                sText_Y = "";
                sText_Z = "";
            }
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            drawImageClass = new DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, enumReferenceMode.RefBucket);
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            if (bWizard)
            {
                BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            }
            else
            {
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            }
            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.CalculatorNextToNext);
            SaveButton.Pressed += SaveButton_Pressed;
            // Save stays hidden unless the wizard is unfinished and exactly 3 or 5 coordinates are
            // stored.
            SaveButton.Visible = false;
            BackButton.Pressed += BackButton_Pressed;
            if (bWizard)
            {
                // On a finished wizard, Next is drawn as a Calculator-type save button but still
                // runs NextButton_Pressed.
                if (baugrubeClass.IsWizardFinished())
                {
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                }
                else
                {
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    // With 3 stored coordinates both Save and Next are shown, and with 5 only Save
                    // is shown; with any other count Save stays hidden and Next keeps the
                    // visibility it was created with.
                    if (baugrubeClass.Coordinates.Count == 3)
                    {
                        SaveButton.Visible = true;
                        NextButton.Visible = true;
                    }
                    else if (baugrubeClass.Coordinates.Count == 5)
                    {
                        SaveButton.Visible = true;
                        NextButton.Visible = false;
                    }
                }
            }
            else
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            }
            NextButton.Pressed += NextButton_Pressed;
            // The heading text depends on whether this is a wizard step.
            sHeading = baugrubeClass.SetHeading(bWizard);
            SetSettingsCalculatorButtons();
            SetSettingsTextBoxes();
            textPanelModeEnum = TextPanelMode.InFocus;
            DrawTextBoxes();
            // The text boxes are drawn in focus, and the calculator button is hidden so the bucket
            // button can be used instead.
            CalculatorButton.Visible = false;
            getBucketAngle = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 2, 1), mainMenuForm.gmc.graphBitmapMet.DrawImageSizeAndPlace(ImageFileRetriever.Digging_Bucket_167x128(), new Rectangle(0, 0, 128, 128), 0, 0), mainMenuForm.allTextStrings.Sensor_Bucket);
            getBucketAngle.Pressed += getBucketAngle_Pressed;
            getBucketAngle.Visible = true;
        }

        /// <summary>
        /// Save advances WhereInSequence by one, unless Next rejects the point as equal to the
        /// last one, and then runs exactly the same path as Next.
        /// </summary>
        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            // Parses the same three fields as NextButton_Pressed, so this equality test matches
            // the one that Next repeats.
            dVector3 dVector = new dVector3(ZalriVia.Con_W_tryca_ret0.ToDouble(sText_X), ZalriVia.Con_W_tryca_ret0.ToDouble(sText_Y), ZalriVia.Con_W_tryca_ret0.ToDouble(sText_Z));
            if (baugrubeClass.Coordinates.Count == 0 || !ZalriVia.UsefulBoolMethods.VectorIsEqual(dVector, baugrubeClass.Coordinates[baugrubeClass.Coordinates.Count - 1]))
            {
                baugrubeClass.WhereInSequence++;
            }
            NextButton_Pressed(sender, e);
        }

        private void getBucketAngle_Pressed(object sender, EventArgs e)
        {
            // Without a found circle centre there is no valid excavator position, so only a modal
            // Digging_Turn message is shown and the fields stay unchanged.
            if (mainMenuForm.gpsInformation.CircleCentreFound)
            {
                float lRJack = 0f;
                HeightOfBucket levelIfNotSet = HeightOfBucket.BelowTarget;
                // Updates the excavator model before the bucket coordinate is read; the ref values
                // set here are not used afterwards.
                drawImageClass.updateExcavator.EquateExcavator(ref lRJack, ref levelIfNotSet, true);
                dVector3 realBucketCoordinate = drawImageClass.updateExcavator.GetRealBucketCoordinate(mainMenuForm.gpsInformation.GPS_Position_Vector3, 5);
                // Each axis is written with three decimals, the same precision the constructor
                // uses in edit mode.
                CalculatorText_X = ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(realBucketCoordinate.X.ToString(), 3);
                CalculatorText_Y = ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(realBucketCoordinate.Y.ToString(), 3);
                CalculatorText_Z = ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(realBucketCoordinate.Z.ToString(), 3);
            }
            else
            {
                new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.Digging_Turn, MessageBoxDP.Buttons.OK).ShowDialog();
            }
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            double x = ZalriVia.Con_W_tryca_ret0.ToDouble(sText_X);
            double y = ZalriVia.Con_W_tryca_ret0.ToDouble(sText_Y);
            double z = ZalriVia.Con_W_tryca_ret0.ToDouble(sText_Z);
            dVector3 dVector = new dVector3(x, y, z);
            bool flag = false;
            // With no stored coordinates there is no previous point, so any entry is accepted.
            if (baugrubeClass.Coordinates.Count > 0)
            {
                flag = ZalriVia.UsefulBoolMethods.VectorIsEqual(dVector, baugrubeClass.Coordinates[baugrubeClass.Coordinates.Count - 1]);
            }
            // An equal point shows an error form, stores nothing, and leaves this form open for
            // correction.
            if (flag)
            {
                GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.CoordinateCanNotBeTheSame);
                generalErrorForm.Visible = true;
                generalErrorForm.Activate();
            }
            else if (bWizard)
            {
                // The point is added before StepForward so the next step sees the new count, and
                // then this form closes.
                baugrubeClass.AddCoordinate(dVector);
                baugrubeClass.StepForward(zalriViaProjectsValues, forward, bWizard);
                DisposeAndClose();
            }
            else
            {
                // Edit mode replaces the coordinate at the CoordinateChosen index, saves, and then
                // opens the list form.
                baugrubeClass.ChangeRightCoordinate(dVector, baugrubeClass.CoordinateChosen);
                baugrubeClass.SaveAndContinue();
                GoToBaugrubeCoordiantesForm();
            }
        }

        private void GoToBaugrubeCoordiantesForm()
        {
            // Both callers reach this method only in edit mode, where the return targets are set
            // to EnterProject and DiggingWindow before the list form opens.
            if (!bWizard)
            {
                zalriViaProjectsValues.toReturnTo = ZalriViaProjectsValues.ToReturnTo.EnterProject;
                zalriViaProjectsValues.toGoToWhenBackPushed = ToGoToWhenBackPushed.DiggingWindow;
            }
            BaugrubeCoordinatesForm baugrubeCoordinatesForm = new BaugrubeCoordinatesForm(mainMenuForm, zalriViaProjectsValues.toGoToWhenBackPushed, zalriViaProjectsValues.sProjectName, zalriViaProjectsValues.toReturnTo);
            baugrubeCoordinatesForm.Visible = true;
            baugrubeCoordinatesForm.Activate();
            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (bWizard)
            {
                // Wizard Back removes the last step through StepBackWardAndRemove, and then this
                // form closes.
                baugrubeClass.StepBackWardAndRemove(zalriViaProjectsValues, forward, bWizard);
                DisposeAndClose();
            }
            else
            {
                GoToBaugrubeCoordiantesForm();
            }
        }

        /// <summary>
        /// Handlers are removed before each button is disposed, and ToDispose runs before the form
        /// is closed.
        /// </summary>
        public override void DisposeAndClose()
        {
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
                getBucketAngle.Pressed -= getBucketAngle_Pressed;
            }
            if (getBucketAngle != null)
            {
                getBucketAngle.Dispose();
            }
            ToDispose();
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Releases only the designer container; the buttons are released in DisposeAndClose.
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
        /// Sets DPI scaling at 96 dpi and a 638 by 455 client size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);
        }
    }
}
