/*
 * Shows a touch-screen calibration page reached from the program settings. It draws a mode label
 * and an instruction, adds a back button and a calibrate button, and runs one of three calibration
 * routes when calibrate is pressed. The constructor must set mainMenuForm before
 * AddControlsAndCreateObjects runs, because the window settings, the buttons and the labels all
 * read from it. Pressing back opens a new ProgramSettingsForm, then tears this form down through
 * DisposeAndClose, which releases the controls and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.IO;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.ProgramSettings.ScreenCalibration
{

    internal class CalibrateTouchScreenForm : ZalriViaForm
    {

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Native calibration entry point in coredll.dll. It is called only when the screen
        /// resolution is exactly 640 by 480, and its bool result is not read.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "TouchCalibrate")]
        private static extern bool TouchCalibrate();
        
        /// <summary>
        /// Both buttons are created by ButtonSettings, and their Pressed handlers are attached
        /// there. DisposeAndClose disposes them and removes the handlers.
        /// </summary>
        private PictureBoxButton BackButton;
        private PictureBoxButton CalibrateTouchScreenButton;
        
        // Dispose
        
        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, where disposing
            // is true. base.Dispose runs in both cases.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CalibrateTouchScreenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "CalibrateTouchScreenForm";
            this.Text = "CalibrateTouchScreenForm";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// mainMenuForm has to be assigned between InitializeComponent and
        /// AddControlsAndCreateObjects, since every setup step reads settings, strings and button
        /// factories from it.
        /// </summary>
        internal CalibrateTouchScreenForm(MainMenuForm mainMenuFormIncoming) 
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Setup runs in this order: standard window settings first, then the buttons, then
                // the labels drawn through Graphics_ZalriViaForm.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException exception)
            {
                // When memory runs out, two message boxes report the failure and the current
                // managed memory total. The picture box and both buttons are disposed, a full
                // collection is forced while waiting for finalizers, and the whole setup is
                // started again by calling this method recursively.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();
                BackButton.Dispose();
                CalibrateTouchScreenButton.Dispose();

                GC.Collect();
                GC.WaitForPendingFinalizers();
                exception.ToString();
                AddControlsAndCreateObjects();
            }
        }
        /// <summary>
        /// Each release step is guarded by a null check, so the method can run even if setup
        /// stopped before a button was created. Afterwards the form is handed to
        /// UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            //Dispose created objects 
            #region Buttons

            if ((PictureBox_ZalriViaForm != null))
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if ((BackButton != null))
            {
                BackButton.Dispose();
            }
            if ((CalibrateTouchScreenButton != null))
            {
                CalibrateTouchScreenButton.Dispose();
            }
            if ((BackButton != null))
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if ((CalibrateTouchScreenButton != null))
            {
                CalibrateTouchScreenButton.Pressed -= CalibrateTouchScreenButton_Pressed;
            }

            



            //Dispose
            if ((PictureBox_ZalriViaForm != null))
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if ((BackButton != null))
            {
                BackButton.Dispose();
            }
            if ((CalibrateTouchScreenButton != null))
            {
                CalibrateTouchScreenButton.Dispose();
            }
            #endregion

            // Runs last, after every control and handler of this form has been dealt with.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void LabelSettings() 
        {
            // The small mode label is placed at the form's Location plus the configured side and
            // top offsets, so where it lands depends on the form's position.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            // The instruction text is laid out in a rectangle 150 units from the top, with the
            // full-screen label width and height. The rectangle and the font are both passed
            // through AdjustToScreenSize.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Navigation_TellToCalibrateTouchScreenText, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 150, mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }
        private void ButtonSettings() 
        {
            // Both buttons come from the shared button factory, which receives this form as their
            // owner. The calibrate button's caption comes from the localized Sensor_Calibrate
            // string.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            CalibrateTouchScreenButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Sensor_Calibrate);
            CalibrateTouchScreenButton.Pressed += CalibrateTouchScreenButton_Pressed;
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The settings form is shown and activated before this form is disposed and closed.
            ProgramSettingsForm programSettingsForm = new ProgramSettingsForm(mainMenuForm);
            programSettingsForm.Visible = true;
            programSettingsForm.Activate();
            DisposeAndClose();
        }


        private void CalibrateTouchScreenButton_Pressed(object sender, EventArgs e)
        {

            // There are three routes. An exact 640 by 480 resolution calls the native
            // TouchCalibrate. Any other size runs egalaxtouch.exe and waits for it if that file
            // exists. Otherwise calibrate.exe is started.
            if (mainMenuForm.ComputerScreenResolution.Width==640 && mainMenuForm.ComputerScreenResolution.Height==480)
            {
                TouchCalibrate();
            }
            else
            {
                // When the eGalax tool is present, this form is hidden first so the tool's
                // full-screen targets are not covered. The form is shown again when the tool exits.
                if (File.Exists(@"\Windows\egalaxtouch.exe")) 
                {
                    this.Visible = false;
                    System.Diagnostics.Process proc = new System.Diagnostics.Process();
                    proc.StartInfo.FileName = @"\Windows\egalaxtouch.exe";
                    proc.Start();                    
                    // WaitForExit blocks the UI thread until the tool closes, so this form handles
                    // no input while the tool is running.
                    proc.WaitForExit();
                    this.Visible = true;
                }
                else
                {
                    // Here the process is started without waiting, so the handler returns at once
                    // and this form stays visible.
                    System.Diagnostics.Process proc = new System.Diagnostics.Process();
                    proc.StartInfo.FileName = @"\Windows\calibrate.exe";
                    proc.Start();
                }
            }
        }

    }
}
