/*
 * Runs the digging screen. It subscribes to the serial supervisor's new-sensor-data event, and
 * each event sends a Zaltetro message when one is ready and shows the screen bitmap held by a
 * DrawImageClass. A single menu button opens and collapses a group of picture buttons, and a
 * measure button switches the drawing object between normal digging and measuring. Every handler
 * that leaves the screen first detaches from the sensor event, then polls
 * mainMenuForm.bNewSensorData_ActionsFinished until it is true or a timer passes 10, and only then
 * calls DisposeAndClose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.DrawingClasses;
using ZalriVia.GraphicClasses;
using ZalriVia.Sensor;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;
using RentaDexCE;
using CalriLio;
using ZalriVia.MainMenu.Settings.Mode;

namespace ZalriVia.MainMenu.Digging
{
    /// <summary>
    /// Its window color is read per excavator in the constructor and put back to Regular whenever
    /// the form closes.
    /// </summary>
    class Priderio_DiggingForm : ZalriViaForm
    {
        #region Fields
        private System.ComponentModel.IContainer components;
        internal bool bNanBecauseOfBucketValuesCalled;
        private MenuPictureBoxButton MenuButton;
        private PictureBoxButton MainMenuButton;
        private PictureBoxButton DiggingSettingsButton;
        private PictureBoxButton DiggingDisplaySettingsButton;
        private MenuPictureBoxButton MeasureButton;
        private PictureBoxButton StorePointButton;
        /// <summary>
        /// These two arrow images are swapped onto MenuButton when the menu opens or closes, but
        /// only in the Regular color. The form owns them and disposes them in DisposeAndClose.
        /// </summary>
        private Bitmap MenuOpenPicture;
        private Bitmap MenuClosePicture;
        private DrawImageClass drawImageClass;
        /// <summary>
        /// DisposeAndClose spins until this is true before it releases anything; it starts as true.
        /// </summary>
        private bool bFinishedDrawing = true;
        /// <summary>
        /// True while measure mode is on; MeasureButton_Pressed reads it to decide which way to
        /// toggle.
        /// </summary>
        private bool bMeasureMode;
        private static byte[] DataByteArray = new byte[256];
        #endregion

        #region Windows Form Designer generated code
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DiggingForm";
            this.Text = "DiggingForm";
            this.ResumeLayout(false);
        }
        #endregion

        internal Priderio_DiggingForm(MainMenuForm mainMenuFormIncoming)
        {
            this.mainMenuForm = mainMenuFormIncoming;
            // The color is set before the controls are built, so the MenuButton_CloseButtons call
            // during setup already switches on the excavator's color.
            this.mainMenuForm.colorToSHow = mainMenuForm.ex.Read_DiggingWindowColor(this.mainMenuForm.ex.GetCurrentExcavatorName);
            InitializeComponent();
            AddControlsAndCreateObjects();
        }

        #region LifeCycle

        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                // The drawing object is sized to the full screen resolution and uses the bucket
                // reference mode. Its ScreenBitmap is what the sensor handler puts into the
                // picture box.
                drawImageClass = new DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height),
                                                    mainMenuForm, enumReferenceMode.RefBucket);
                LabelSettings();
                ButtonSettings();
                // The screen starts with the menu collapsed, so only MenuButton is visible.
                MenuButton_CloseButtons();
                drawImageClass.ReturnScreenBitmap();
                // Sends MonitorOn over the Zaltetro link of the drawing object's excavator
                // updater.
                drawImageClass.updateExcavator.zaltetroClass.SendZaltetroCommandMessage((int)ZaltetroClass.ZaltetroCommands.MonitorOn);
                // The subscription comes last in the try block, so the sensor handler is attached
                // only after drawImageClass and the buttons exist.
                mainMenuForm.serialPortSupervisor.NewSensorData +=
                    new SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                #region dispose
                // Disposes whatever was created before the failure so that the retry builds fresh
                // objects. The null checks cover fields that were not reached yet.
                if (MenuButton != null) MenuButton.Dispose();
                if (MainMenuButton != null) MainMenuButton.Dispose();
                if (DiggingSettingsButton != null) DiggingSettingsButton.Dispose();
                if (DiggingDisplaySettingsButton != null) DiggingDisplaySettingsButton.Dispose();
                if (MeasureButton != null) MeasureButton.Dispose();
                if (StorePointButton != null) StorePointButton.Dispose();
                if (MenuOpenPicture != null) MenuOpenPicture.Dispose();
                if (MenuClosePicture != null) MenuClosePicture.Dispose();
                if (drawImageClass != null) drawImageClass.Dispose();
                #endregion
                // After a full collection and a wait for finalizers, the method calls itself
                // again. If memory is still short, the same catch path repeats.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        internal override void DisposeAndClose()
        {
            // Whichever route leads here, closing always restores the shared window color to
            // Regular.
            this.mainMenuForm.colorToSHow = ColorToShow.Regular;
            
            // Busy-waits, without sleeping, until bFinishedDrawing is true.
            do { } while (!bFinishedDrawing);
            if (MenuButton != null) MenuButton.Dispose();
            if (MainMenuButton != null) MainMenuButton.Dispose();
            if (DiggingSettingsButton != null) DiggingSettingsButton.Dispose();
            if (DiggingDisplaySettingsButton != null) DiggingDisplaySettingsButton.Dispose();
            if (MeasureButton != null) MeasureButton.Dispose();
            if (StorePointButton != null) StorePointButton.Dispose();
            if (MenuOpenPicture != null) MenuOpenPicture.Dispose();
            if (MenuClosePicture != null) MenuClosePicture.Dispose();
            if (drawImageClass != null) drawImageClass.Dispose();
            // Passing a newly created delegate still detaches the handler added at setup, because
            // delegates compare equal by target and method.
            if (mainMenuForm != null) mainMenuForm.serialPortSupervisor.NewSensorData -= 
                new SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            
            if (MenuButton != null) MenuButton.Pressed -= new EventHandler(MenuButton_Pressed);
            if (MeasureButton != null) MeasureButton.Pressed -= new EventHandler(MeasureButton_Pressed);
            if (MainMenuButton != null) MainMenuButton.Pressed -= new EventHandler(MainMenuButton_Pressed);
            if (DiggingDisplaySettingsButton != null) DiggingDisplaySettingsButton.Pressed -= new EventHandler(DiggingDisplaySettingsButton_Pressed);
            if (DiggingSettingsButton != null) DiggingSettingsButton.Pressed -= new EventHandler(DiggingSettingsButton_Pressed);
            if (DiggingSettingsButton != null) DiggingSettingsButton.Pressed -= new EventHandler(DiggingSettingsButton_Pressed);
            if (StorePointButton != null) StorePointButton.Pressed -= new EventHandler(StorePointButton_Pressed);
            if (MenuButton != null) MenuButton.Dispose();
            if (MainMenuButton != null) MainMenuButton.Dispose();
            if (DiggingSettingsButton != null) DiggingSettingsButton.Dispose();
            if (DiggingDisplaySettingsButton != null) DiggingDisplaySettingsButton.Dispose();
            if (MeasureButton != null) MeasureButton.Dispose();
            if (StorePointButton != null) StorePointButton.Dispose();
            if (MenuOpenPicture != null) MenuOpenPicture.Dispose();
            if (MenuClosePicture != null) MenuClosePicture.Dispose();
            if (drawImageClass != null) drawImageClass.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            // The flag stays false while this frame is handled. The leave handlers poll it so that
            // drawImageClass is not disposed in the middle of a frame.
            mainMenuForm.bNewSensorData_ActionsFinished = false;
            drawImageClass.updateExcavator.zaltetroClass.SendStandardZaltetroMessageIfReady();
            // Shows the current screen bitmap. Refresh repaints immediately instead of waiting for
            // the message queue.
            PictureBox_ZalriViaForm.Image = drawImageClass.ScreenBitmap;
            this.PictureBox_ZalriViaForm.Refresh();
            mainMenuForm.bNewSensorData_ActionsFinished = true;
        }


        #region First Time Create controls

        private void LabelSettings()
        {
        }

        private void ButtonSettings()
        {
            MenuOpenPicture = CalriLio.PNGImageNamed.MenuOpenArrow();
            MenuClosePicture = CalriLio.PNGImageNamed.MenuCloseArrow();
            MenuButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1),
                MenuOpenPicture,
                mainMenuForm.allTextStrings.Digging_Menu);
            MenuButton.Pressed += new EventHandler(MenuButton_Pressed);


            MeasureButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 2),
                CalriLio.PNGImageNamed.MeasuringTape(),
                mainMenuForm.allTextStrings.Digging_Measure);
            MeasureButton.Pressed += new EventHandler(MeasureButton_Pressed);


            MainMenuButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            MainMenuButton.Pressed += new EventHandler(MainMenuButton_Pressed);

            DiggingDisplaySettingsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1),
                CalriLio.PNGImageNamed.preferences(),
                mainMenuForm.allTextStrings.Navigation_Settings);
            DiggingDisplaySettingsButton.Pressed += new EventHandler(DiggingDisplaySettingsButton_Pressed);
            
            DiggingSettingsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1),
                CalriLio.PNGImageNamed.Zaltetro_Logo_128x128(),
                mainMenuForm.allTextStrings.GPS_Zaltetro);
            DiggingSettingsButton.Pressed += new EventHandler(DiggingSettingsButton_Pressed);

            StorePointButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 1),
                CalriLio.PNGImageNamed.history_add(),
                mainMenuForm.allTextStrings.Digging_StorePoint);
            StorePointButton.Pressed += new EventHandler(StorePointButton_Pressed);
        }

        #endregion

        private void MenuButton_Pressed(object sender, EventArgs e)
        {
            // The visibility of DiggingSettingsButton stands in for the menu state: hidden means
            // the menu is collapsed, so a press opens it.
            if (!DiggingSettingsButton.Visible)
            {
                MenuButton_OpenButtons();
            }
            else 
            {
                MenuButton_CloseButtons();
            }
        }

        private void DiggingDisplaySettingsButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.colorToSHow = ColorToShow.Regular;
            // Detaching here stops new frames from starting while this form winds down.
            if (mainMenuForm != null) mainMenuForm.serialPortSupervisor.NewSensorData -= 
                new SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            new PreferenceForm(mainMenuForm) { Visible = true }.Activate();

                // The preferences form is already visible while this loop waits for the current
                // frame to finish.
                TimerClass timerClass = new TimerClass();
                while (!mainMenuForm.bNewSensorData_ActionsFinished)
                {
                    if (timerClass.TimeElapsed() > 10)//wait maximum 10 seconds until showing form
                    {
                        break;
                    }                    
                }

            DisposeAndClose();
        }

        private void DiggingSettingsButton_Pressed(object sender, EventArgs e)
        {
            // Input is disabled first so that no further presses arrive during the wait.
            this.Enabled = false;
            if (mainMenuForm != null) mainMenuForm.serialPortSupervisor.NewSensorData -= 
                new SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            TimerClass timerClass = new TimerClass();
            // Unlike the preferences path, this one waits before it creates the next form.
            while (!mainMenuForm.bNewSensorData_ActionsFinished)
            {
                if (timerClass.TimeElapsed() > 10)
                {
                    break;
                }
            }
            new ZaltetroSettingsForm(mainMenuForm, 0, (byte)0) { Visible = true }.Activate();
            DisposeAndClose();
        }
        #region MeasureSection
        /// <summary>
        /// Leaving measure mode reopens the full menu. Entering it collapses the menu but keeps
        /// MeasureButton, so the same button can switch back.
        /// </summary>
        private void MeasureButton_Pressed(object sender, EventArgs e)
        {
            if (bMeasureMode)
            {
                MenuButton_OpenButtons();
                drawImageClass.SetModeToNormalDigging();
                bMeasureMode = false;
            }
            else
            {
                MenuButton_CloseButtons();
                // MenuButton_CloseButtons has just hidden MeasureButton, so it is shown again
                // here.
                MeasureButton.Visible = true;

                drawImageClass.SetModeToMeasure();
                bMeasureMode = true;
            }
        }
        #endregion

        private void StorePointButton_Pressed(object sender, EventArgs e)
        {
            // This handler only sends a command over the Zaltetro link; it changes no state on
            // this form.
            drawImageClass.updateExcavator.zaltetroClass.SendZaltetroCommandMessage((int)ZaltetroClass.ZaltetroCommands.StorePoint);
        }

        /// <summary>
        /// Follows the same leave pattern as the preferences path but opens the main verification
        /// window.
        /// </summary>
        private void VerifyButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.colorToSHow = ColorToShow.Regular;
            if (mainMenuForm != null) mainMenuForm.serialPortSupervisor.NewSensorData -= 
                new SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData); 
            new MainVerificationWindow(mainMenuForm) { Visible = true }.Activate();

                TimerClass timerClass = new TimerClass();
                while (!mainMenuForm.bNewSensorData_ActionsFinished)
                {
                    if (timerClass.TimeElapsed() > 10)//wait maximum 10 seconds until showing form
                    {
                        break;
                    }                    
                }
                    
                DisposeAndClose();
        }

        private void MainMenuButton_Pressed(object sender, EventArgs e)
        {
            // Disables this form, resets the color, detaches from sensor data and waits for the
            // current frame. It then shows and enables the main menu before disposing itself.
            this.Enabled = false; 
            mainMenuForm.colorToSHow = ColorToShow.Regular;
            if (mainMenuForm != null) mainMenuForm.serialPortSupervisor.NewSensorData -= 
                new SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData); 


                TimerClass timerClass = new TimerClass();
                while (!mainMenuForm.bNewSensorData_ActionsFinished)
                {
                    if (timerClass.TimeElapsed() > 10)//wait maximum 10 seconds until showing form
                    {
                        break;
                    }                    
                }

            mainMenuForm.Visible = true;
            mainMenuForm.Activate();
            mainMenuForm.Enabled = true; 

            DisposeAndClose();
            
        }

        private void RESETButton_Pressed(object sender, EventArgs e)
        {
            //Run sensor and coordinator in sequence to reconfigure it.
            this.mainMenuForm.serialPortSupervisor.ResetSensorsAndCoordinator();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }
        #region private support functions
        /// <summary>
        /// Collapses the menu. In Regular the MenuButton image becomes the open arrow; in Dark and
        /// Darker the image is left as it was.
        /// </summary>
        private void MenuButton_CloseButtons()
        {
            switch (this.mainMenuForm.colorToSHow)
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
            DiggingSettingsButton.Visible = false;
            // Clears MenuButton's pressed state to match the collapsed menu.
            MenuButton.ButtonPressed = false;
            MeasureButton.Visible = false;
            StorePointButton.Visible = false;
            DiggingDisplaySettingsButton.Visible = false;
        }        

        /// <summary>
        /// Mirrors MenuButton_CloseButtons: every menu button is shown, MenuButton is marked
        /// pressed, and the close arrow is set only in Regular.
        /// </summary>
        private void MenuButton_OpenButtons()
        {
            switch (this.mainMenuForm.colorToSHow)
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
            DiggingSettingsButton.Visible = true;
            MenuButton.ButtonPressed = true;
            MeasureButton.Visible = true;
            StorePointButton.Visible = true;
            DiggingDisplaySettingsButton.Visible = true;
        }		
        #endregion
        #endregion
    }///end Form
}
