/*
 * Shows a yes/no question screen and routes the operator according to the answer. Yes starts the
 * sensor chain, stores true at index 3 of the verification path and opens SetBuckettipOnGroundForm
 * at the PlaceBucketOnGroundAndMark step. No stores the same flag, then reads the digging mode and
 * several stored digging settings. From these it picks either UsePreviousDiggingSettingsYesNoForm
 * or StartRightDiggingFrom(false). Back returns to the main menu. Every handler ends in
 * DisposeAndClose, which releases the buttons, picture box and text brush and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.DrawingClasses;
using TorlaLin.Forms.Verification;
using TorlaLin.Forms.MainMenu;
using Microsoft.DirectX;
using TorlaLin.Forms.Verification.Verify_Wizard;
using ZalriVia;
using ZalriVia.Data.Components;
using ZalriVia.Business.Entities;
using ZalriVia.Business.Kinematics;
using ZalriVia.Common.Utilities;
using ZalriVia.Common.ConfigurationManagement;
using ZalriVia.Data.LocalStorage;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.Geodesy;
using ZalriVia.Geodesy.Rtcm3;
using ZalriVia.GnssPositioning;
using ZalriVia.MachineSensors;
using ZalriVia.SensorModule;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;


namespace TorlaLin.Forms.Digging
{

    public class VerifyYesNoForm : ZalriViaForm
    {
        #region Instance Variables
        /// <summary>
        /// All three buttons are created in ButtonSettings and stay null until then.
        /// </summary>
        private PictureBoxButton YesButton, NoButton, BackButton;
        /// <summary>
        /// topLevelDiggingModeEnum is filled only in NoButton_Pressed from ex.GetDiggingMode and
        /// decides which branch of the switch there runs.
        /// </summary>
        ZalriVia.Possible_Projects_OneDTwoD topLevelDiggingModeEnum;//This Enum... ..gives information about each machines "location" in the TorlaLin Class Structure. Very Important!!!
        /// <summary>
        /// TextBrush is created at the start of AddControlsAndCreateObjects, used for the question
        /// text and disposed in DisposeAndClose.
        /// </summary>
        private SolidBrush TextBrush;
        private IContainer components;
        #endregion

        //##################################################################

        public VerifyYesNoForm(MainMenuForm mainMenuFormIncoming)
        {
            // The designer layout comes first and the standard window settings are applied after
            // it. mainMenuForm is assigned before both of the calls that read it.
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        //##################################################################

        #region DisposeAndClose

        public override void DisposeAndClose()
        {
            // Disposes the buttons, picture box and brush, removes the three Pressed handlers and
            // finally calls CloseAndDispose. Every reference is null-checked, so a form whose
            // construction stopped early can still be closed.
            if (YesButton != null)
            {
                YesButton.Dispose();
            }
            if (NoButton != null)
            {
                NoButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }

            if (YesButton != null)
            {
                YesButton.Pressed -= new System.EventHandler(YesButton_Pressed);
            }
            if (NoButton != null)
            {
                NoButton.Pressed -= new System.EventHandler(NoButton_Pressed);
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
            }

            if (YesButton != null)
            {
                YesButton.Dispose();
            }
            if (NoButton != null)
            {
                NoButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);

        }
        #endregion


        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // The brush is created before LabelSettings, which draws the question with it. A
                // retry after an OutOfMemoryException creates a new one.
                TextBrush = new SolidBrush(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite);
                //##################################################################
                //Check if there is a recix somewhere under the format:  Machine>Digging Settings>Levelled Digging>Left Digging 
                mainMenuForm.ex.DiggingSettingsCheck();
                //##################################################################
                ButtonSettings();
                // The labels are drawn after the buttons, and after the digging settings check
                // above.
                LabelSettings();
            }
            catch (System.OutOfMemoryException exMemory)
            {
                // Recovery shows the memory figure, forces a collection and runs the whole method
                // again. Unlike the angle message form, the picture box is not disposed first.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                //we can't add so much to the screen that we get memory problems, therefore we have to clean up.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                string s = exMemory.ToString();
                //run the method again....
                AddControlsAndCreateObjects();
            }
        }


        //##################################################################################

        private void LabelSettings()
        {
            // The machine mode text is drawn in 10 pt at the form's own location plus the tracking
            // label offsets. Only the font goes through AdjustToScreenSize, not these coordinates.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // The question text starts at (50, 50) with screen-wide width and height.
            // AdjustToScreenSize scales the whole rectangle before drawing.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Verify_VerifyYesNo,
                                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                    TextBrush,
                                                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(50,
                                                                                                        50,
                                                                                                        mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                                                        mainMenuForm.graphicParameters.EntireScreenLabelHeight)));                                                                                  
        }
        //##################################################################################
        private void ButtonSettings()
        {
            // The factory sizes and positions the Yes and No buttons.
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += new System.EventHandler(this.YesButton_Pressed);
            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
            NoButton.Pressed += new System.EventHandler(this.NoButton_Pressed);
            // The rectangle below is not used.
            Rectangle BackButtonRectangle = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                                                         Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height -
                                                                        mainMenuForm.graphicParameters.MenuBackButtonHeight -
                                                                        mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                                                         mainMenuForm.graphicParameters.MenuBackButtonWidth,
                                                         mainMenuForm.graphicParameters.MenuBackButtonHeight);
            // The back button is placed by the factory itself.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
        }

        //##################################################################################
        // This event used to:
        // Go to JobindexForm, let the user choose a new file, and then enter verification wizard.
        // Now it shall for efficiency's sake: Start SensorService, and Enter VerificationWizard.
        private void YesButton_Pressed(object sender, System.EventArgs e)
        {
            //##################################################################
            // PCL Build
			mainMenuForm.serialPortSupervisor.START_SENSOR_CHAIN();
            //##################################################################
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true); // Sends the user into verification mode.
            // Before this point the sensor chain has been started and true stored at index 3 of
            // the verification path. The new form gets a zero Vector3, 0.0f and
            // FromYesNoForm_Or_Menu.YesNoForm.
            SetBuckettipOnGroundForm placeBucketOnGroundForm = new SetBuckettipOnGroundForm(mainMenuForm, PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark,  new Vector3(), 0.0f, FromYesNoForm_Or_Menu.YesNoForm);
            placeBucketOnGroundForm.Visible = true;
            placeBucketOnGroundForm.Activate();
            // This form closes only after the bucket form has been shown and activated.
            DisposeAndClose();
        }

        //##################################################################################
        private void NoButton_Pressed(object sender, System.EventArgs e)
        {
            // This stores the same verification flag as the Yes path, and
            // ReturnPath_Verification_And_TroubleShoot also writes its two out values into shared
            // fields on ex. Because C# evaluates arguments left to right, those out fields are
            // always set before anything later reads them.
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true); // Sends the user into verification mode.

            // The mode is read after the flag has been stored and decides which ReturnPath method
            // the switch uses.
            topLevelDiggingModeEnum = mainMenuForm.ex.GetDiggingMode;

            // Index 18 of the shared digging settings gates the whole switch; when it reads false,
            // the else branch goes straight to StartRightDiggingFrom(false). The ReturnPath call
            // fills bLengthMeasurement before the second argument reads that same field.
            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(18, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
            {
                // Every case applies the same rule through its own ReturnPath method. If digging
                // is enabled, the previous-settings question opens. Otherwise, if variable height
                // digging is enabled, right digging starts. Otherwise the previous-settings
                // question opens. A mode outside these eight cases opens nothing before the form
                // closes.
                switch (topLevelDiggingModeEnum)
                {
                    // For example, PlaneDigging with digging disabled and variable height enabled
                    // ends in StartRightDiggingFrom(false).
                    case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:

                        // The enabled flag is tested first, so when both flags are true the
                        // previous-settings question wins.
                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging((int)TorlaLin.Enums.Path_Levels._Is_digging_enabled_, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                        }
                        else if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging((int)TorlaLin.Enums.Path_Levels.Is_VarialbeHeightDigging_Enabled___Always_first_, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            mainMenuForm.StartRightDiggingFrom(false);
                        }
                        else
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                        }
                        break;

                    // Single grade settings are read through ReturnPath_SingleGradeDigging, with
                    // the same flag order as plane digging.
                    case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging((int)TorlaLin.Enums.Path_Levels._Is_digging_enabled_, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                        }
                        else if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging((int)TorlaLin.Enums.Path_Levels.Is_VarialbeHeightDigging_Enabled___Always_first_, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            mainMenuForm.StartRightDiggingFrom(false);
                        }
                        else
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                        }
                        break;

                    // Dual grade settings are read through ReturnPath_DualGradeDigging.
                    case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:

                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging((int)TorlaLin.Enums.Path_Levels._Is_digging_enabled_, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                        }
                        else if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging((int)TorlaLin.Enums.Path_Levels.Is_VarialbeHeightDigging_Enabled___Always_first_, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            mainMenuForm.StartRightDiggingFrom(false);
                        }
                        else
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                        }
                        break;

                    // Trench settings are read through ReturnPath_TrenchDigging.
                    case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging((int)TorlaLin.Enums.Path_Levels._Is_digging_enabled_, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                        }
                        else if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging((int)TorlaLin.Enums.Path_Levels.Is_VarialbeHeightDigging_Enabled___Always_first_, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            mainMenuForm.StartRightDiggingFrom(false);
                        }
                        else
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                        }
                        break;

                    // Profile settings are read through ReturnPath_ProfileDigging.
                    case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging((int)TorlaLin.Enums.Path_Levels._Is_digging_enabled_, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                        }
                        else if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging((int)TorlaLin.Enums.Path_Levels.Is_VarialbeHeightDigging_Enabled___Always_first_, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            mainMenuForm.StartRightDiggingFrom(false);
                        }
                        else
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                        }
                        break;

                    // Canal settings are read through ReturnPath_CanalDigging.
                    case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging((int)TorlaLin.Enums.Path_Levels._Is_digging_enabled_, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                        }
                        else if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging((int)TorlaLin.Enums.Path_Levels.Is_VarialbeHeightDigging_Enabled___Always_first_, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            mainMenuForm.StartRightDiggingFrom(false);
                        }
                        else
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                        }
                        break;

                    // Wall settings are read through ReturnPath_WallDigging.
                    case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_WallDigging((int)TorlaLin.Enums.Path_Levels._Is_digging_enabled_, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                        }
                        else if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_WallDigging((int)TorlaLin.Enums.Path_Levels.Is_VarialbeHeightDigging_Enabled___Always_first_, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            mainMenuForm.StartRightDiggingFrom(false);
                        }
                        else
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                        }
                        break;

                    // Bucket-defined settings are read through ReturnPath_BucketDefinedDigging.
                    case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging((int)TorlaLin.Enums.Path_Levels._Is_digging_enabled_, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                        }
                        else if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging((int)TorlaLin.Enums.Path_Levels.Is_VarialbeHeightDigging_Enabled___Always_first_, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            mainMenuForm.StartRightDiggingFrom(false);
                        }
                        else
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                        }
                        break;
                }
            }
            else
            {
                // This is reached when the index 18 shared setting is false, whatever the digging
                // mode is.
                mainMenuForm.StartRightDiggingFrom(false);
            }

            // The form closes on every No path, after any next screen has been opened.
            DisposeAndClose();
        }


        //##################################################################################
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // This form is disabled first, then the main menu is shown, activated and enabled
            // before this form is torn down.
            this.Enabled = false;
            mainMenuForm.Visible = true;
            mainMenuForm.Activate();
            mainMenuForm.Enabled = true;
            DisposeAndClose();
        }

        /// <summary>
        /// Only the designer container is released here. Buttons, picture box and brush are handled
        /// in DisposeAndClose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.MainMenu mainMenu1;
        

        /// <summary>
        /// This sets DPI scaling, autoscroll and a 638 by 455 client size. The constructor then
        /// applies SetStandardWindowSettings on top of these values.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.SuspendLayout();
            // 
            // VerifyYesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "VerifyYesNoForm";
            this.Text = "VerifyYesNoForm";
            this.ResumeLayout(false);

        }
    }
}
