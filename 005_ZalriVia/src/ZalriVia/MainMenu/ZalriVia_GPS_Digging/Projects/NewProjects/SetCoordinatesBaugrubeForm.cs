/*
 * Collects one X/Y/Z coordinate for a BaugrubeClass, either typed on the inherited calculator or
 * taken from the excavator bucket's computed position. In wizard mode an accepted value is
 * appended, and BaugrubeClass.StepForward or StepBackWardAndRemove chooses the next screen.
 * Outside the wizard the coordinate at CoordinateChosen is replaced and saved, and the coordinates
 * list form opens. Both modes refuse a value equal to the last stored coordinate. The fields
 * sText_X, sText_Y and sText_Z, shared with the base form, hold the values read on Next and Save.
 */
using System;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap;
using IxraVo.Vector;
using ZalriVia.DrawingClasses;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    class SetCoordinatesBaugrubeForm : CoordinateCalculatorForm
    {
        PictureBoxButton BackButton, NextButton, SaveButton;
        /// <summary>
        /// forward is passed unchanged to StepForward and StepBackWardAndRemove. bWizard selects
        /// between appending (wizard) and editing.
        /// </summary>
        bool forward, bWizard;
        PictureBoxButton getBucketAngle;
        /// <summary>
        /// Provides the excavator model that getBucketAngle_Pressed uses to work out the bucket
        /// position.
        /// </summary>
        DrawImageClass drawImageClass;
        BaugrubeClass baugrubeClass;
        internal SetCoordinatesBaugrubeForm(MainMenuForm mainMenuFormIncoming, ZalriViaProjectsValues zalriViaProjectValuesIncoming, BaugrubeClass baugrubeClass, bool forward, bool wizard)
        {
            InitializeComponent();
            // The calculator mode comes from the BaugrubeClass before any field is filled.
            coordinateCalcMode = baugrubeClass.SetCoordinateCalcMode();
            mainMenuForm = mainMenuFormIncoming;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            this.forward = forward;
            bWizard = wizard;
            this.baugrubeClass = baugrubeClass;
            // When editing, the fields start from the coordinate BaugrubeClass reports, at three
            // decimals; for example 12.3456 shows as "12.346". In the wizard they start empty.
            if (!wizard)
            {
                sText_X = baugrubeClass.GetCoordinateToDisplayInWizard().X.ToString("F3");
                sText_Y = baugrubeClass.GetCoordinateToDisplayInWizard().Y.ToString("F3");
                sText_Z = baugrubeClass.GetCoordinateToDisplayInWizard().Z.ToString("F3");
            }
            else
            {
                sText_X = "";
                sText_Y = "";
                sText_Z = "";
            }

            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            // Sized to the screen resolution and set to bucket reference mode. It is created first
            // so the bucket button has a model to read.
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
            // Save is created hidden and is shown only in the wizard when three or five
            // coordinates are stored.
            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.CalculatorNextToNext);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);
            SaveButton.Visible = false;
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            if (bWizard)
            {
                // Once the wizard is finished, the Next slot gets a save-styled button, but
                // pressing it still runs NextButton_Pressed.
                if (baugrubeClass.IsWizardFinished())
                {
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);

                }
                else
                {
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    // With 3 stored coordinates both Save and Next are shown. With 5, only Save is
                    // shown. Any other count leaves Save hidden and Next as created.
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
            // Hooked once here, whichever button kind filled NextButton above.
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            // The heading is set before the calculator buttons and text boxes are laid out and
            // drawn.
            sHeading = baugrubeClass.SetHeading(bWizard);
            SetSettingsCalculatorButtons();
            SetSettingsTextBoxes();
            textPanelModeEnum = TextPanelMode.InFocus;
            DrawTextBoxes();
            CalculatorButton.Visible = false;
            getBucketAngle = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 2, 1),
                mainMenuForm.gmc.graphBitmapMet.DrawImageSizeAndPlace(CalriLio.PNGImageNamed.Digging_Bucket_167x128(), new Rectangle(0, 0, 128, 128), 0, 0), mainMenuForm.allTextStrings.Sensor_Bucket);
            getBucketAngle.Pressed += new EventHandler(getBucketAngle_Pressed);
            getBucketAngle.Visible = true;
        }


        /// <summary>
        /// Save advances WhereInSequence only when the value differs from the last stored
        /// coordinate, then runs the same steps as Next. For example, with (1,2,3) stored last and
        /// the fields at 1, 2, 3, WhereInSequence stays put and Next shows the same-coordinate
        /// error.
        /// </summary>
        void SaveButton_Pressed(object sender, EventArgs e)
        {
            dVector3 vector3 = new dVector3(Con_W_tryca_ret0.ToDouble(sText_X), Con_W_tryca_ret0.ToDouble(sText_Y), Con_W_tryca_ret0.ToDouble(sText_Z));
            // The count test short-circuits, so an empty list is never indexed.
            bool bIsSame = baugrubeClass.Coordinates.Count > 0
                && UsefulBoolMethods.VectorIsEqual(vector3, baugrubeClass.Coordinates[baugrubeClass.Coordinates.Count - 1]);
            if (!bIsSame)
            {
                baugrubeClass.WhereInSequence++;
            }
            NextButton_Pressed(sender, e);
        }

        /// <summary>
        /// The bucket position can be taken only once the GPS circle centre is found. Otherwise a
        /// modal message box shows the Digging_Turn text and the fields are left unchanged.
        /// </summary>
        void getBucketAngle_Pressed(object sender, EventArgs e)
        {
            if (mainMenuForm.gpsInformation.CircleCentreFound)
            {
                float frontBladeAngle = 0;
                HeightOfBucket heightOfBucket = HeightOfBucket.BelowTarget;
                // The excavator model is updated before the bucket coordinate is read from the
                // current GPS position.
                drawImageClass.updateExcavator.EquateExcavator(ref frontBladeAngle, ref heightOfBucket, true);

                dVector3 PositionOfBucket = drawImageClass.updateExcavator.GetRealBucketCoordinate(mainMenuForm.gpsInformation.GPS_Position_Vector3, 5);
                // Each axis is cut to three decimals and written to the calculator text.
                CalculatorText_X = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(PositionOfBucket.X.ToString(), 3);
                CalculatorText_Y = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(PositionOfBucket.Y.ToString(), 3);
                CalculatorText_Z = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(PositionOfBucket.Z.ToString(), 3);
            }
            else
            {
                MessageBoxDP msg = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.Digging_Turn, MessageBoxDP.Buttons.OK);
                msg.ShowDialog();
            }

        }

        /// <summary>
        /// Reads the three fields as doubles and accepts the point only if it differs from the last
        /// stored coordinate.
        /// </summary>
        void NextButton_Pressed(object sender, EventArgs e)
        {
            double dX = Con_W_tryca_ret0.ToDouble(sText_X);
            double dY = Con_W_tryca_ret0.ToDouble(sText_Y);
            double dZ = Con_W_tryca_ret0.ToDouble(sText_Z);
            dVector3 vector3 = new dVector3(dX, dY, dZ);

            bool bIsSame = false;
            // With no stored coordinates there is nothing to compare, so the first point is always
            // accepted.
            if (baugrubeClass.Coordinates.Count > 0)
            {
                bIsSame = UsefulBoolMethods.VectorIsEqual(vector3, baugrubeClass.Coordinates[baugrubeClass.Coordinates.Count - 1]);
            }
            if (!bIsSame)
            {
                if (bWizard)
                {
                    // In the wizard the point is appended first, and StepForward then picks and
                    // opens the next step before this form closes.
                    baugrubeClass.AddCoordinate(vector3);
                    baugrubeClass.StepForward(zalriViaProjectsValues, forward, bWizard);
                    DisposeAndClose();
                }
                else
                {
                    // When editing, the chosen coordinate is overwritten in place and saved before
                    // the list form opens.
                    baugrubeClass.ChangeRightCoordinate(vector3, baugrubeClass.CoordinateChosen);
                    baugrubeClass.SaveAndContinue();
                    GoToBaugrubeCoordiantesForm();
                }
            }
            else
            {
                new GeneralErrorForm(this, ErrorState.CoordinateCanNotBeTheSame) { Visible = true }.Activate();
            }
        }

        /// <summary>
        /// Outside the wizard the return targets are set to EnterProject and DiggingWindow before
        /// BaugrubeCoordinatesForm receives them. In the wizard the existing targets are passed
        /// through unchanged.
        /// </summary>
        void GoToBaugrubeCoordiantesForm()
        {
            if (!bWizard)
            {
                zalriViaProjectsValues.toReturnTo = ZalriViaProjectsValues.ToReturnTo.EnterProject;
                zalriViaProjectsValues.toGoToWhenBackPushed = ToGoToWhenBackPushed.DiggingWindow;
            }
            new BaugrubeCoordinatesForm(mainMenuForm, zalriViaProjectsValues.toGoToWhenBackPushed, zalriViaProjectsValues.sProjectName, zalriViaProjectsValues.toReturnTo) { Visible = true }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// In the wizard, Back goes through StepBackWardAndRemove. When editing, it returns to the
        /// list without changing any coordinate.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            if (bWizard)
            {
                baugrubeClass.StepBackWardAndRemove(zalriViaProjectsValues, forward, bWizard);
                DisposeAndClose();
            }
            else
            {
                GoToBaugrubeCoordiantesForm();
            }
        }

        /// <summary>
        /// Every handler is unhooked and every button disposed, including the bucket button.
        /// ToDispose runs before the form itself is closed.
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
            ToDispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }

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
            // 
            // SetCoordinatesBaugrubeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;

    }
}
