using System;
using System.Drawing;
using System.Windows.Forms;
using ClassExcavator;
using ZalriVia.DrawingClasses;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.Sensor.SerialPortIO;

namespace ZalriVia.MainMenu.Digging
{
    /// <summary>
    /// mainMenuForm, assigned by the constructor, is this form's route to the stored settings, the
    /// button factory (gmc.buttonMet), the serial-port supervisor and PictureBox_ZalriViaForm's
    /// image source.
    /// </summary>
    internal class DrillForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;

        #region class-level variables
        internal bool bNanBecauseOfBucketValuesCalled;
        private MenuPictureBoxButton MenuButton;
        private PictureBoxButton MainMenuButton;
        private PictureBoxButton ReferenceLengthButton;
        private PictureBoxButton ReferenceButton;
        private PictureBoxButton OKButton;
        private PictureBoxButton CancelsButton;

        private Bitmap MenuOpenPicture;
        private Bitmap MenuClosePicture;
        private static byte[] DataByteArray = new byte[256];
        private enumReferenceMode ReferenceMode;

        /// <summary>
        /// Step of the two-press laser reference used by profile, canal and wall digging. It starts
        /// at GetLaserBeam, the default enum value, becomes SetBucketTip after the first OK, and
        /// goes back to GetLaserBeam after the second.
        /// </summary>
        private PartOfLaserReference partOfLaserReferenceEnum;

        private DrawImageClass drawImageClass;

        private PictureBoxButton DiggingSettingsButton;

        private enum PartOfLaserReference { GetLaserBeam, SetBucketTip }

        /// <summary>
        /// Records which button opened the current OK/Cancel pair. OKButton_Pressed acts only when
        /// it holds ReferenceButton_Pressed, so an OK after Cancel does nothing.
        /// </summary>
        private enum enumTypeOfButtonPressed
        {
            MenuButton_Pressed,
            MainMenuButton_Pressed,
            ReferenceLengthButton_Pressed,
            ReferenceButton_Pressed,
            CancelButton_Pressed
        }

        private enumTypeOfButtonPressed TypeOfButtonPressed;
        /// <summary>
        /// Read from the one-touch settings in AddControlsAndCreateObjects. In laser mode,
        /// bOneTouchReferencing makes the reference button apply the reference at once instead of
        /// showing OK/Cancel.
        /// </summary>
        private bool bOneTouchReferencing;
        private bool bOneTouchLengthReferencing;
        private bool bFinishedDrawing = true;
        /// <summary>
        /// Gate for live redrawing. It is set false while a reference window is on
        /// PictureBox_ZalriViaForm so sensor events don't replace it, and set true again once the
        /// reference is applied or cancelled.
        /// </summary>
        private bool bDraw = true;
        private bool bCompassIncluded;
        private Possible_Projects_OneDTwoD selectedDiggingMode;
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DrillForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DrillForm";
            this.Text = "DrillForm";
            this.ResumeLayout(false);
        }

        #endregion
        internal DrillForm(MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            // Set before the controls are built because MenuButton_CloseButtons, called at the end
            // of AddControlsAndCreateObjects, picks the menu arrow image only when colorToSHow is
            // Regular.
            mainMenuForm.colorToSHow = mainMenuForm.ex.Read_DiggingWindowColor(mainMenuForm.ex.GetCurrentExcavatorName);
            InitializeComponent();
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// The order matters. ReferenceMode must be set before ButtonSettings, whose switch creates
        /// ReferenceButton from it and whose later Pressed subscription dereferences that button.
        /// The sensor event is subscribed last, so no redraw can start before drawImageClass and
        /// the buttons exist.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                mainMenuForm.ex.Read_OneTouchMenu(out bOneTouchReferencing, out bOneTouchLengthReferencing);

                bCompassIncluded = mainMenuForm.ex.ReadCompassIncluded();

                selectedDiggingMode = mainMenuForm.ex.GetDiggingMode;

                ReferenceMode = enumReferenceMode.RefBucket;
                // The drawing surface is sized to the full screen resolution and is given the
                // reference mode, which decides which reference window it can return.
                drawImageClass = new DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, ReferenceMode);
                drawImageClass.bShowDiggingLength = true;
                // The middle of the bucket tip is the point used for positions and references.
                drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.Middle;
                LabelSettings();
                ButtonSettings();
                // The form opens with the menu folded: only MenuButton is visible and OK/Cancel
                // stay hidden.
                MenuButton_CloseButtons();
                mainMenuForm.serialPortSupervisor.NewSensorData += serialPortSupervisor_NewSensorData;
            }
            catch (OutOfMemoryException ex)
            {
                // On OutOfMemoryException, every object that was already created is disposed, a
                // full collection runs and finalizers are waited on, and then the method calls
                // itself to build everything again. A repeated failure repeats this whole cycle.
                MessageBox.Show(
                    "OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                if (MenuButton != null)
                {
                    MenuButton.Dispose();
                }
                if (MainMenuButton != null)
                {
                    MainMenuButton.Dispose();
                }
                UseFulDisposeMethods.Dispose(ReferenceLengthButton);
                UseFulDisposeMethods.Dispose(ReferenceButton);
                UseFulDisposeMethods.Dispose(DiggingSettingsButton);
                UseFulDisposeMethods.Dispose(OKButton);
                UseFulDisposeMethods.Dispose(CancelsButton);
                if (MenuOpenPicture != null)
                {
                    MenuOpenPicture.Dispose();
                }
                if (MenuClosePicture != null)
                {
                    MenuClosePicture.Dispose();
                }
                if (drawImageClass != null)
                {
                    drawImageClass.Dispose();
                }
                // Attempt to clean up
                GC.Collect();
                // Wait for finalization queue to complete
                GC.WaitForPendingFinalizers();
                ex.ToString(); // avoid warning CS0168, used for debugging
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Resets the main menu colour, waits for any redraw in progress, then disposes the
        /// buttons, menu images and drawImageClass. It then detaches the sensor and button
        /// handlers, repeats the disposals and closes the form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            mainMenuForm.colorToSHow = ColorToShow.Regular;
            do
            {
            } while (!bFinishedDrawing);
            // Code for Dispose and Close commands
            if (MenuButton != null)
            {
                MenuButton.Dispose();
            }
            if (MainMenuButton != null)
            {
                MainMenuButton.Dispose();
            }
            UseFulDisposeMethods.Dispose(ReferenceLengthButton);
            UseFulDisposeMethods.Dispose(ReferenceButton);
            UseFulDisposeMethods.Dispose(OKButton);
            UseFulDisposeMethods.Dispose(CancelsButton);
            UseFulDisposeMethods.Dispose(DiggingSettingsButton);
            if (MenuOpenPicture != null)
            {
                MenuOpenPicture.Dispose();
            }
            if (MenuClosePicture != null)
            {
                MenuClosePicture.Dispose();
            }
            if (drawImageClass != null)
            {
                drawImageClass.Dispose();
            }
            if (mainMenuForm != null)
            {
                // After this no further sensor event calls this form's redraw.
                mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;
            }
            if (MenuButton != null)
            {
                MenuButton.Pressed -= MenuButton_Pressed;
            }
            if (MainMenuButton != null)
            {
                MainMenuButton.Pressed -= MainMenuButton_Pressed;
            }
            if (ReferenceLengthButton != null)
            {
                ReferenceLengthButton.Pressed -= ReferenceLengthButton_Pressed;
            }
            if (ReferenceButton != null)
            {
                ReferenceButton.Pressed -= ReferenceButton_Pressed;
            }
            if (DiggingSettingsButton != null)
            {
                DiggingSettingsButton.Pressed -= DiggingSettingsButton_Pressed;
            }
            if (OKButton != null)
            {
                OKButton.Pressed -= OKButton_Pressed;
            }
            if (CancelsButton != null)
            {
                CancelsButton.Pressed -= CancelButton_Pressed;
            }

            if (MenuButton != null)
            {
                MenuButton.Dispose();
            }
            if (MainMenuButton != null)
            {
                MainMenuButton.Dispose();
            }
            if (MenuOpenPicture != null)
            {
                MenuOpenPicture.Dispose();
            }
            if (MenuClosePicture != null)
            {
                MenuClosePicture.Dispose();
            }
            if (drawImageClass != null)
            {
                drawImageClass.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void OKButton_Pressed(object sender, EventArgs e)
        {
            switch (TypeOfButtonPressed)
            {
                case enumTypeOfButtonPressed.ReferenceButton_Pressed:
                    switch (ReferenceMode)
                    {
                        case enumReferenceMode.RefBucket:
                            OK_Button_Pressed_RefBucket();
                            break;
                        case enumReferenceMode.RefLaser:
                            ToDoWhenLaserVerified();
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Switches the laser off when the coordinator connection is confirmed, then applies the
        /// laser reference. Bucket-defined, grade, trench and plane modes set it in one step,
        /// return to normal digging and fold the menu. Profile, canal and wall modes need two OK
        /// presses: the first stores the laser height and shows the laser reference window, and the
        /// second sets the reference at that height and opens the menu.
        /// </summary>
        private void ToDoWhenLaserVerified()
        {
            if (mainMenuForm.bCoordinatorConnectionConfirmed)
            {
                mainMenuForm.serialPortSupervisor.Turn_OFF_Laser();
            }
            switch (selectedDiggingMode)
            {
                case Possible_Projects_OneDTwoD.Bucketdefined:
                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                case Possible_Projects_OneDTwoD.TrenchDigging:
                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                case Possible_Projects_OneDTwoD.PlaneDigging:
                    drawImageClass.SetReferencePointLaser();
                    drawImageClass.SetModeToNormalDigging();
                    drawImageClass.bLaserReferenceMode = false;
                    bDraw = true;
                    MenuButton_CloseButtons();
                    break;
                case Possible_Projects_OneDTwoD.ProfileDigging:
                case Possible_Projects_OneDTwoD.CanalDigging:
                case Possible_Projects_OneDTwoD.WallDigging:
                    switch (partOfLaserReferenceEnum)
                    {
                        case PartOfLaserReference.GetLaserBeam:
                            // Redrawing is paused before the wait so no new frame starts, and the
                            // loop waits for the current frame until stopGate reports more than 10
                            // elapsed. After that the laser reference window is put on the picture
                            // box without being overwritten.
                            bDraw = false;
                            partOfLaserReferenceEnum = PartOfLaserReference.SetBucketTip;
                            drawImageClass.SetReferenceHeightForLaserProfileWallCanal();
                            TimerClass stopGate = new TimerClass();
                            while (!bFinishedDrawing)
                            {
                                if (stopGate.TimeElapsed() > 10)
                                {
                                    break;
                                }
                            }
                            PictureBox_ZalriViaForm.Image = drawImageClass.ReturnRefLaserWindow();
                            break;
                        case PartOfLaserReference.SetBucketTip:
                            // Now it is time to actually set the reference
                            drawImageClass.SetReferencePointLaser(drawImageClass.fLaserHeightForProfileCanalAndWall);
                            // Resets the step so the next laser reference starts again by reading
                            // the beam.
                            partOfLaserReferenceEnum = PartOfLaserReference.GetLaserBeam;
                            drawImageClass.SetModeToNormalDigging();
                            // Must be here otherwise the reference mode is still in the workspace
                            drawImageClass.bLaserReferenceMode = false;
                            bDraw = true;
                            MenuButton_OpenButtons();
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Applies the bucket reference at the current bucket position, resumes live drawing and
        /// folds the menu. The one-touch laser path also calls it.
        /// </summary>
        private void OK_Button_Pressed_RefBucket()
        {
            drawImageClass.SetReferencePointBucket();
            drawImageClass.SetModeToNormalDigging();
            bDraw = true;
            MenuButton_CloseButtons();
        }

        /// <summary>
        /// Runs once per sensor update. bNewSensorData_ActionsFinished is false for the length of
        /// the handler so the buttons that leave the form can wait for it. A frame is drawn only
        /// when bDraw allows it and no other frame is in progress.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            mainMenuForm.bNewSensorData_ActionsFinished = false;
            if (bDraw)
            {
                // An event that arrives while a frame is being drawn is skipped rather than
                // queued.
                if (bFinishedDrawing)
                {
                    bFinishedDrawing = false;
                    PictureBox_ZalriViaForm.Image = drawImageClass.ReturnDrillBitmap2();
                    PictureBox_ZalriViaForm.Refresh();
                    bFinishedDrawing = true;
                }
            }
                    mainMenuForm.bNewSensorData_ActionsFinished = true;
        }
        private void LabelSettings()
        {
        }

        /// <summary>
        /// Builds every button and subscribes its handler. The menu sits at grid position (1,1),
        /// the reference button at (1,4), the reference-length button at (1,5) and digging settings
        /// at (3,1). OK and Cancel are created hidden and appear only during referencing.
        /// </summary>
        private void ButtonSettings()
        {
            #region image for open Menu
            MenuOpenPicture = CalriLio.PNGImageNamed.MenuOpenArrow();
            #endregion

            #region image for close Menu
            MenuClosePicture = CalriLio.PNGImageNamed.MenuCloseArrow();
            #endregion

            #region Menu button
            MenuButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), MenuOpenPicture, mainMenuForm.allTextStrings.Digging_Menu);
            MenuButton.Pressed += MenuButton_Pressed;
            #endregion

            #region MainMenu Button
            MainMenuButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            MainMenuButton.Pressed += MainMenuButton_Pressed;
            #endregion

            #region Ref Length Button
            ReferenceLengthButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 5), CalriLio.PNGImageNamed.RefLengthButton_128x128(), mainMenuForm.allTextStrings.Digging_ReferenceLength);
            ReferenceLengthButton.Pressed += ReferenceLengthButton_Pressed;
            #endregion

            #region Make Ref button
            // Only RefBucket and RefLaser are handled, and each gives the reference button a
            // different image. ReferenceButton must be assigned here because it is subscribed
            // further down.
            switch (ReferenceMode)
            {
                case enumReferenceMode.RefBucket:

                    ReferenceButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), CalriLio.PNGImageNamed.RefBucketButton_128x128(), mainMenuForm.allTextStrings.Digging_Reference);
                    break;
                case enumReferenceMode.RefLaser:

                    ReferenceButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), CalriLio.PNGImageNamed.RefLaserButton_111x111(), mainMenuForm.allTextStrings.Digging_Reference);
                    break;
            }

            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += OKButton_Pressed;

            ReferenceButton.Pressed += ReferenceButton_Pressed;

            CancelsButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
            CancelsButton.Pressed += CancelButton_Pressed;
            OKButton.Visible = false;
            CancelsButton.Visible = false;
            #endregion

            #region Digging Settings button
            DiggingSettingsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), CalriLio.PNGImageNamed.worker_128x128(), mainMenuForm.allTextStrings.Digging_ChooseWork);
            DiggingSettingsButton.Pressed += DiggingSettingsButton_Pressed;
            #endregion

        }

        /// <summary>
        /// Unsubscribes first so no new frame starts. It then opens the settings form for the
        /// current digging mode and waits until any running sensor handler reports it has finished,
        /// or until stopGate exceeds 10, before closing this form.
        /// </summary>
        private void DiggingSettingsButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.colorToSHow = ColorToShow.Regular;
            // First un-subscribe
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;
            }
            var diggingSettingsForm = new DiggingSettingsForm(mainMenuForm, 0, mainMenuForm.ex.GetDiggingMode) { Visible = true };
            diggingSettingsForm.Activate();
            TimerClass stopGate = new TimerClass();
            while (!mainMenuForm.bNewSensorData_ActionsFinished)
            {
                if (stopGate.TimeElapsed() > 10)
                {
                    break;
                }
            }
            DisposeAndClose();
        }

        /// <summary>
        /// Leaves referencing without applying anything: laser reference mode is cleared, the menu
        /// is reopened, OK/Cancel are hidden and live drawing resumes.
        /// </summary>
        private void CancelButton_Pressed(object sender, EventArgs e)
        {
            TypeOfButtonPressed = enumTypeOfButtonPressed.CancelButton_Pressed;
            drawImageClass.bLaserReferenceMode = false;
            MenuButton_OpenButtons();
            OKCancelInVisible();
            bDraw = true;
        }

        /// <summary>
        /// In bucket mode, an illegal laser-position result from updateExcavator hides and disables
        /// this form and opens IllegalLaserPosCalcForm with this form passed in, in place of
        /// referencing. In laser mode with one-touch referencing, OK_Button_Pressed_RefBucket is
        /// applied at once.
        /// </summary>
        private void ReferenceButton_Pressed(object sender, EventArgs e)
        {
            switch (ReferenceMode)
            {
                case enumReferenceMode.RefBucket:
                    if (drawImageClass.updateExcavator.bIllegalLaserPosCalculation)
                    {
                        Enabled = false;
                        Visible = false;
                        var illegalLaserPosCalcForm = new IllegalLaserPosCalcForm(this, mainMenuForm) { Visible = true };
                        illegalLaserPosCalcForm.Activate();
                    }
                    else
                    {
                        TypeOfButtonPressed = enumTypeOfButtonPressed.ReferenceButton_Pressed;
                        Reference();
                    }
                    break;
                case enumReferenceMode.RefLaser:
                    if (bOneTouchReferencing)
                    {
                        OK_Button_Pressed_RefBucket();
                    }
                    else
                    {
                        TypeOfButtonPressed = enumTypeOfButtonPressed.ReferenceButton_Pressed;
                        Reference();
                    }
                    break;
            }
        }

        private void ReferenceLengthButton_Pressed(object sender, EventArgs e)
        {
            // Sets the point that the displayed digging length is measured from. It needs no
            // confirmation and does not change the buttons.
            drawImageClass.updateExcavator.SetLengthReferencePoint();
        }

        private void MenuButton_Pressed(object sender, EventArgs e)
        {
            // The visibility of MainMenuButton serves as the menu-open state: it is visible only
            // while the menu is open.
            if (!MainMenuButton.Visible)
            {
                MenuButton_OpenButtons();
            }
            else
            {
                MenuButton_CloseButtons();
            }
        }

        /// <summary>
        /// Disables this form and detaches the sensor handler, then waits for a running handler to
        /// finish or for stopGate to exceed 10. Only then does it show and enable the main menu and
        /// dispose this form.
        /// </summary>
        private void MainMenuButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            mainMenuForm.colorToSHow = ColorToShow.Regular;
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;
            }
            TimerClass stopGate = new TimerClass();
            while (!mainMenuForm.bNewSensorData_ActionsFinished)
            {
                if (stopGate.TimeElapsed() > 10)
                {
                    break;
                }
            }
            mainMenuForm.Visible = true;
            mainMenuForm.Activate();
                mainMenuForm.Enabled = true;
            DisposeAndClose();
        }


        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        private void Visible_ButtonsExceptOKCancel()
        {
            MainMenuButton.Visible = true;
            MenuButton.ButtonPressed = true;
            ReferenceLengthButton.Visible = true;
            ReferenceButton.Visible = true;
            DiggingSettingsButton.Visible = true;
            MenuButton.Visible = true;
            OKButton.Visible = false;
            CancelsButton.Visible = false;
        }

        private void OKCancelVisible()
        {
            OKButton.Visible = true;
            CancelsButton.Visible = true;
        }

        /// <summary>
        /// Hides the whole menu, MenuButton included, so only OK/Cancel can be used during
        /// referencing.
        /// </summary>
        private void Invisible_ButtonsExceptOKCancel()
        {
            MainMenuButton.Visible = false;
            ReferenceButton.Visible = false;
            ReferenceLengthButton.Visible = false;
            DiggingSettingsButton.Visible = false;
            MenuButton.ButtonPressed = false;
            MenuButton.Visible = false;
        }

        private void OKCancelInVisible()
        {
            OKButton.Visible = false;
            CancelsButton.Visible = false;
        }

        /// <summary>
        /// Swaps the menu for OK/Cancel and prepares the reference. Laser mode resets the laser
        /// counter, switches the laser on and asks for fresh laser values. Bucket mode pauses
        /// drawing, waits for the current frame until stopGate exceeds 10, and shows the bucket
        /// reference window.
        /// </summary>
        private void Reference()
        {
            Invisible_ButtonsExceptOKCancel();
            OKCancelVisible();
            switch (ReferenceMode)
            {
                case enumReferenceMode.RefLaser:
                    drawImageClass.counterSinceLaserTurnedOn = 0;
                    mainMenuForm.serialPortSupervisor.Turn_ON_Laser();
                    drawImageClass.SetFreshLaserValues();
                    break;
                case enumReferenceMode.RefBucket:
                    bDraw = false;
                    TimerClass stopGate = new TimerClass();
                    while (!bFinishedDrawing)
                    {
                        if (stopGate.TimeElapsed() > 10)
                        {
                            break;
                        }
                    }
                    PictureBox_ZalriViaForm.Image = drawImageClass.ReturnRefBucketWindow();
                    break;
            }
        }

        /// <summary>
        /// Folds the menu but leaves MenuButton visible so it can be reopened. Only the Regular
        /// colour switches the arrow image, and Dark and Darker keep the current one.
        /// </summary>
        private void MenuButton_CloseButtons()
        {
            OKButton.Visible = false;
            CancelsButton.Visible = false;

            switch (mainMenuForm.colorToSHow)
            {
                case ColorToShow.Regular:
                    MenuButton.Image = MenuOpenPicture;
                    break;
                case ColorToShow.Dark:
                    break;
                case ColorToShow.Darker:
                    break;
            }
            MainMenuButton.Visible = false;
            MenuButton.Visible = true;
            ReferenceLengthButton.Visible = false;
            ReferenceButton.Visible = false;
            DiggingSettingsButton.Visible = false;
            MenuButton.ButtonPressed = false;
        }

        /// <summary>
        /// Opens the menu and shows the close arrow when the colour is Regular. OK/Cancel are
        /// hidden, so opening the menu also leaves any pending reference confirmation.
        /// </summary>
        private void MenuButton_OpenButtons()
        {

            switch (mainMenuForm.colorToSHow)
            {
                case ColorToShow.Regular:
                    MenuButton.Image = MenuClosePicture;
                    break;
                case ColorToShow.Dark:
                    break;
                case ColorToShow.Darker:
                    break;
            }
            MainMenuButton.Visible = true;
            MenuButton.Visible = true;
            ReferenceLengthButton.Visible = true;
            ReferenceButton.Visible = true;
            DiggingSettingsButton.Visible = true;
            OKButton.Visible = false;
            CancelsButton.Visible = false;
        }

    }
}
