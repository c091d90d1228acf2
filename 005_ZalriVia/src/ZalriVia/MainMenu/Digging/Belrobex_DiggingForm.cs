/*
 * Runs the live digging screen for a belrobex setup and takes it down again when the user leaves.
 * The constructor reads the window colour, builds a DrawImageClass sized to the screen, creates
 * the buttons with the menu collapsed, renders once, hooks the belrobex events and finally
 * subscribes to the supervisor's NewSensorData event. Each sensor event sends a belrobex message
 * and pushes the latest screen bitmap into the picture box. While it does this,
 * mainMenuForm.bNewSensorData_ActionsFinished is false. The leaving handlers unsubscribe, poll
 * that flag until it turns true or the timer passes 10, and then call DisposeAndClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.DP_Interpolation;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.GraphicsMemoryManagement;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.DrawingClasses;
using ZalriVia.ExcavatorInformation;


namespace ZalriVia.MainMenu.Digging
{
    /// <summary>
    /// Live digging view: every NewSensorData event sends a belrobex message and shows the latest
    /// screen bitmap; menu, measure and settings buttons sit in the bottom right.
    /// </summary>
    class Belrobex_DiggingForm : ZalriViaForm
    {
        IContainer components;

        internal bool bNanBecauseOfBucketValuesCalled;
        MenuPictureBoxButton MenuButton;
        PictureBoxButton MainMenuButton;
        PictureBoxButton DiggingDisplaySettingsButton;
        MenuPictureBoxButton MeasureButton;

        Bitmap MenuOpenPicture;
        Bitmap MenuClosePicture;

	DrawImageClass drawImageClass;
        bool bMeasureMode;

        static byte[] DataByteArray = new byte[256];

        /// <summary>
        /// DisposeAndClose spins while this is false, so that no drawing object is disposed
        /// mid-draw.
        /// </summary>
        bool bFinishedDrawing = true;

        /// <summary>
        /// mainMenuForm must be assigned first, because AddControlsAndCreateObjects reaches
        /// everything through it.
        /// </summary>
        internal Belrobex_DiggingForm(MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            // This colour is read again when the menu opens or closes: only ColorToShow.Regular
            // swaps the arrow image, and Dark and Darker leave the button image as it is.
            mainMenuForm.colorToSHow = mainMenuForm.ex.Read_DiggingWindowColor(mainMenuForm.ex.GetCurrentExcavatorName);

            InitializeComponent();
            AddControlsAndCreateObjects();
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
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "DiggingForm";
            this.Text = "DiggingForm";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The order matters. MenuButton_CloseButtons dereferences all four buttons, so
        /// ButtonSettings must run first. belrobexClass is reached through updateExcavator, which
        /// the first ReturnScreenBitmap call fills. The NewSensorData subscription comes last, so
        /// the handler cannot fire before drawImageClass and the picture box are ready.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // The drawing surface is sized to the full screen resolution, not to the 638x455
                // client size set in InitializeComponent.
                drawImageClass = new DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width,
                                                             mainMenuForm.ComputerScreenResolution.Height
                                                             ),
                                                    mainMenuForm,
                                                    enumReferenceMode.RefBucket);

                LabelSettings();
                ButtonSettings();
                // The screen starts with only the menu button showing.
                MenuButton_CloseButtons();

                //Draw image wil also fill updateExcavator class, establish connections and presett stock objects.
                drawImageClass.ReturnScreenBitmap();

                //Hook on to update belrobex event
                drawImageClass.updateExcavator.belrobexClass.HookOnToEvents();

                //Create the new sensor events here
               mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
            catch(OutOfMemoryException OOM_Exception)
            {
                // This disposes whatever was created before the failure, forces a collection and
                // waits for finalizers, then runs the whole setup again by calling itself.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                
                // Force garbage collection.
                if (MenuButton != null) { MenuButton.Dispose(); }
                if (MainMenuButton != null) { MainMenuButton.Dispose(); }
                if (DiggingDisplaySettingsButton != null) { DiggingDisplaySettingsButton.Dispose(); }
                if (MeasureButton != null) { MeasureButton.Dispose(); }
                if (MenuOpenPicture != null) { MenuOpenPicture.Dispose(); }
                if (MenuClosePicture != null) { MenuClosePicture.Dispose(); }
                if (drawImageClass != null) { drawImageClass.Dispose(); }
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                OOM_Exception.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// The shared colour is reset first, so that the next window opened from the main menu uses
        /// the regular colours.
        /// </summary>
        internal override void DisposeAndClose()
        {
            mainMenuForm.colorToSHow = ColorToShow.Regular;

            //Wait for a last drawing to finish, so we dont attempt to dispose of the graphics object while in use.
            while (!bFinishedDrawing)
            {
            }
            
            if (MenuButton != null) { MenuButton.Dispose(); }
            if (MainMenuButton != null) { MainMenuButton.Dispose(); }
            if (DiggingDisplaySettingsButton != null) { DiggingDisplaySettingsButton.Dispose(); }
            if (MeasureButton != null) { MeasureButton.Dispose(); }
            if (MenuOpenPicture != null) { MenuOpenPicture.Dispose(); }
            if (MenuClosePicture != null) { MenuClosePicture.Dispose(); }
            if (drawImageClass != null) { drawImageClass.Dispose(); }
            
            // Unsubscribing stops the supervisor from calling serialPortSupervisor_NewSensorData,
            // which uses drawImageClass and the picture box.
            if(mainMenuForm != null){mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;}
            if(MenuButton != null){MenuButton.Pressed -= MenuButton_Pressed;}
            if(MeasureButton != null){MeasureButton.Pressed -= MeasureButton_Pressed;}
            if(MainMenuButton != null){MainMenuButton.Pressed -= MainMenuButton_Pressed;}
            if(DiggingDisplaySettingsButton != null){DiggingDisplaySettingsButton.Pressed -= DiggingDisplaySettingsButton_Pressed;}

            if (MenuButton != null) { MenuButton.Dispose(); }
            if (MainMenuButton != null) { MainMenuButton.Dispose(); }
            if (DiggingDisplaySettingsButton != null) { DiggingDisplaySettingsButton.Dispose(); }
            if (MeasureButton != null) { MeasureButton.Dispose(); }
            if (MenuOpenPicture != null) { MenuOpenPicture.Dispose(); }
            if (MenuClosePicture != null) { MenuClosePicture.Dispose(); }
            if (drawImageClass != null) { drawImageClass.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

       
        /// <summary>
        /// The leaving handlers poll bNewSensorData_ActionsFinished; it is false from the start of
        /// this method until the refresh has returned.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            //There is new sensor data to work with.

            mainMenuForm.bNewSensorData_ActionsFinished = false;

                // The message goes out before the bitmap is shown, so every sensor event triggers
                // one send, whether or not the screen changes.
                drawImageClass.updateExcavator.belrobexClass.SendBelrobexMessage();

                // The same ScreenBitmap object is assigned on each event; Refresh then forces an
                // immediate repaint, so the new contents appear before the flag is set back to
                // true.
                PictureBox_ZalriViaForm.Image = drawImageClass.ScreenBitmap;

                PictureBox_ZalriViaForm.Refresh();
           

            mainMenuForm.bNewSensorData_ActionsFinished = true;
        }



        private void LabelSettings()
        {

        }

        
        private void ButtonSettings()
        {
            // Both arrows are kept as fields so that MenuButton_CloseButtons and
            // MenuButton_OpenButtons can swap between them; DisposeAndClose disposes them.
            MenuOpenPicture = CalriLio.PNGImageNamed.MenuOpenArrow();
            MenuClosePicture = CalriLio.PNGImageNamed.MenuCloseArrow();


            // The menu, measure and settings buttons are placed at (1,1), (1,2) and (4,1) through
            // Rectangle_RegularButton_RightBottom; the back button gets its own standard position.
            MenuButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), MenuOpenPicture,mainMenuForm.allTextStrings.Digging_Menu);
            MenuButton.Pressed += MenuButton_Pressed;

            MeasureButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 2), CalriLio.PNGImageNamed.MeasuringTape(),mainMenuForm.allTextStrings.Digging_Measure);
            MeasureButton.Pressed += MeasureButton_Pressed;

            MainMenuButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            MainMenuButton.Pressed += MainMenuButton_Pressed;

            DiggingDisplaySettingsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1), CalriLio.PNGImageNamed.preferences(),mainMenuForm.allTextStrings.Navigation_Settings);
            DiggingDisplaySettingsButton.Pressed += DiggingDisplaySettingsButton_Pressed;
        }
            
        /// <summary>
        /// Menu open and close
        /// </summary>

        private void MenuButton_Pressed(object sender, EventArgs e)
        {
            // Whether the menu is open is read from the settings button's visibility, not from a
            // separate flag.
            if (DiggingDisplaySettingsButton.Visible == false)
            {
                MenuButton_OpenButtons();
            }
            else
            {
                MenuButton_CloseButtons();
            }

        }
        /// <summary>
        /// The order is: reset the colour, unsubscribe, open the preference window, wait for any
        /// sensor event already running, then close this form.
        /// </summary>
        private void DiggingDisplaySettingsButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.colorToSHow = ColorToShow.Regular;
            //Un hook after this line! otherwise koncurrency error

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;
            }
             PreferenceForm preferenceform = new PreferenceForm(mainMenuForm);
             preferenceform.Visible = true;
             preferenceform.Activate();
            //Wait for the actions above to finish.
            TimerClass timer = new TimerClass();
            // This loop exits when the handler reports it has finished or when TimeElapsed exceeds
            // 10, whichever comes first; it spins without yielding in the meantime.
            while (!mainMenuForm.bNewSensorData_ActionsFinished)
            {
                if (timer.TimeElapsed() > 10d)
                {
                    break;
                }
            }

            DisposeAndClose();
        }
        /// <summary>
        /// Entering measure mode hides everything except the menu and measure buttons. Leaving it
        /// reopens the full menu rather than collapsing it, and switches the drawing back to normal
        /// digging.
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
                // MenuButton_CloseButtons hides MeasureButton, so it is shown again here to let
                // the user leave measure mode.
                MeasureButton.Visible = true;//we want the measurebutton to remain visible
                drawImageClass.SetModeToMeasure();
                bMeasureMode = true;
            }

        }
        /// <summary>
        /// This handler follows the same unhook, open, wait and close sequence as the settings
        /// handler, but opens MainVerificationWindow instead.
        /// </summary>
        private void VerifyButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.colorToSHow = ColorToShow.Regular;
            //Unhook fist
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;
            }
             MainVerificationWindow scf = new MainVerificationWindow(mainMenuForm);
             scf.Visible = true;
             scf.Activate();
            //Wait for last drawing to finish
            TimerClass timer = new TimerClass();
            while (!mainMenuForm.bNewSensorData_ActionsFinished)
            {
                if (timer.TimeElapsed() > 10d)
                {
                    break;
                }
            }

            DisposeAndClose();
        }
        /// <summary>
        /// Disabling this form first blocks further button presses during the wait; the main menu
        /// is shown and enabled before this form is disposed.
        /// </summary>
        private void MainMenuButton_Pressed(object sender, EventArgs e)
        {
            //Disable this form before dispose
            this.Enabled = false;

            mainMenuForm.colorToSHow = ColorToShow.Regular;

            //Un hook after

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;
            }

            //Wait for actions above to finish.
            TimerClass timer = new TimerClass();
            while (!mainMenuForm.bNewSensorData_ActionsFinished)
            {
                if (timer.TimeElapsed() > 10d)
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

            // This asks the supervisor to reset its sensors and coordinator; the form itself is
            // not changed.
            mainMenuForm.serialPortSupervisor.ResetSensorsAndCoordinator();

        }

        /// <summary>
        /// Painting nothing here skips the usual background erase, so the form does not clear
        /// itself before its contents are drawn.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {

            //Dont transmit background

        }


        /// <summary>
        /// The menu closes to MenuButton alone, unpressed; in the regular colour it shows the
        /// "open" arrow, as the next press will open the menu.
        /// </summary>
        private void MenuButton_CloseButtons()
        {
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
            MenuButton.ButtonPressed = false;
            MeasureButton.Visible = false;
            DiggingDisplaySettingsButton.Visible = false;
        }

        /// <summary>
        /// This shows the back, measure and settings buttons with the "close" arrow and marks
        /// MenuButton as pressed.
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
            MenuButton.ButtonPressed = true;
            MeasureButton.Visible = true;
            DiggingDisplaySettingsButton.Visible = true;
            // In belrobex testing only, the measure and settings buttons stay hidden even when the
            // menu is open.
            if (mainMenuForm.bBelrobexTestingOnly)
            {
                MeasureButton.Visible = false;
                DiggingDisplaySettingsButton.Visible = false;
            }
        }


    }
}
