/*
 * Shows a list of on/off rows for the shared digging display settings and saves them when the user
 * leaves with Back. ShowYesNoListBoxSettings builds the rows from the stored values in an order
 * that depends on gpsOrRegularModeEnum. BackButton_Pressed walks the rows by index and writes each
 * one back, so the two methods must agree on which setting sits at each position. After saving,
 * the handler opens TwoDGraphicSettingsForm with the index received in the constructor and closes
 * this form. The list object lives in yesNoLabelClass from setup until DisposeAndClose.
 */
using System;
using System.Drawing;
using ZalriVia.GraphicClasses;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using static ZalriVia.GPSZalriViaConfig;


namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings
{
    class ShowYesNoForm : ZalriViaForm
    {
        ///<summary>
        ///Required designer variable.
        ///</summary>
        private System.ComponentModel.IContainer components;

        ///<summary>
        ///Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        ///<summary>
        ///Required method for Designer support - do not modify
        ///the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ShowYesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ShowYesNoForm";
            this.Text = "ShowYesNoForm";
            this.ResumeLayout(false);

        }
        #endregion
        //--------------------------------------
        // Form/object constructor
        //----------------------------------------------------------------------

        ZalriVia.Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        readonly int iFirstSelectedIndexDiggSett;

        /// <summary>
        /// mainMenuForm is assigned before SetStandardWindowSettings and
        /// AddControlsAndCreateObjects, which both use it. The index is kept only to hand on to
        /// TwoDGraphicSettingsForm when Back is pressed.
        /// </summary>
        internal ShowYesNoForm(MainMenuForm mainMenuFormIncoming,ZalriVia.Possible_Projects_OneDTwoD TopLevelDiggingModeIncoming,int iFirstSelectedIndexDiggSettIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            topLevelDiggingModeEnum=TopLevelDiggingModeIncoming;
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        //--------------------------------------
        // This form has explicitly managed resources that need to be released before 
        // the form is closed
        //----------------------------------------------------------------------
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (yesNoLabelClass != null)
            {
                yesNoLabelClass.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
            }
            if (BackButton != null)
            {
                BackButton.Dispose();

            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (yesNoLabelClass != null)
            {
                yesNoLabelClass.Dispose();
            }

            // The form itself is closed and released after the back button, the picture box and
            // the list object.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        PictureBoxButton BackButton;


        //--------------------------------------
        //the initialization method
        //----------------------------------------------------------------------
        public override void AddControlsAndCreateObjects()
        {
            // Button, label and list are set up in that order. The list is built during
            // construction, before Back can be pressed, because the handler reads every row from
            // it.
            try
            {
                ButtonSettings();
                LabelSettings();
                ShowYesNoListBoxSettings();
            }
            catch (OutOfMemoryException err)
            {

                // On out-of-memory two message boxes report the failure and the managed heap size.
                // A full collection and a finalizer wait then run before setup starts again from
                // the top.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                err.ToString();
                AddControlsAndCreateObjects();
            }
        }

        //--------------------------------------
        // Button settings
        //----------------------------------------------------------------------
        void ButtonSettings()
        {
            // The back button is the only button this form creates, and its handler both saves the
            // rows and navigates away.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

        }

        //--------------------------------------
        void BackButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled first, so further presses are not taken while the values are
            // written and the next form opens.
            this.Enabled = false;


            // The loop runs to NumberOfItems, so only rows that were actually added are visited.
            // Each index is matched to the setting that ShowYesNoListBoxSettings placed at that
            // position.
            for (int i = 0; i < yesNoLabelClass.NumberOfItems; i++)
            {
                switch (i)
                {
                    case 0:
                        // Rows 0 and 1 are the same in every mode. Each write reads the row state
                        // with ReturnItemBool and passes false as the last argument. The
                        // bLengthMeasurement value set by ReturnPath_SharedDiggingSettings is not
                        // passed on here.
                        mainMenuForm.ex.DigSet_StoreBoolValue(
                            mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SettingsIndexes.DigSet_ShowTargetArrow,
                                                                              out mainMenuForm.ex.sStringThatHasNoUse,
                                                                              out mainMenuForm.ex.
                                                                                  bLengthMeasurement),
                            yesNoLabelClass.ReturnItemBool(i), false);
                        break;


                    case 1:
                        mainMenuForm.ex.DigSet_StoreBoolValue(
                            mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SettingsIndexes.DigSet_ShowBucketHeight,
                                                                              out mainMenuForm.ex.sStringThatHasNoUse,
                                                                              out mainMenuForm.ex.
                                                                                  bLengthMeasurement),
                            yesNoLabelClass.ReturnItemBool(i), false);
                        break;

                    // Row 2 holds the third row added, which is flake info in GPS mode and top
                    // view otherwise. This case writes the setting shown for the mode.
                    case 2:
                        mainMenuForm.ex.DigSet_StoreBoolValue(
                            mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                                UsefulBoolMethods.IsGPSMode(mainMenuForm.gpsOrRegularModeEnum)
                                    ? (int)SettingsIndexes.DigSet_FlakeInfo
                                    : (int)SettingsIndexes.DigSet_ShowTopView,
                                out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            yesNoLabelClass.ReturnItemBool(i), false);
                        break;



                    case 3:
                        // Row 3 is bucket view in every mode, matching its fixed position in the
                        // list.
                        mainMenuForm.ex.DigSet_StoreBoolValue(
                            mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                                (int)SettingsIndexes.DigSet_ShowBucketView,
                                out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            yesNoLabelClass.ReturnItemBool(i), false);
                        break;



                    //that concerns levelling
                    case 4:
                        // From row 4 on, the setting depends on the mode group, mirroring the
                        // switch in ShowYesNoListBoxSettings. The sixteen modes listed here have
                        // bucket length at row 4, whereas Zaltetro and Belrobex have flake info
                        // there.
                        switch (mainMenuForm.gpsOrRegularModeEnum)
                        {
                            case TorlaLin.Enums.GNSSMode.Excavator2D:
                            case TorlaLin.Enums.GNSSMode.Excavator3D:
                            case TorlaLin.Enums.GNSSMode.BackHoe2D:
                            case TorlaLin.Enums.GNSSMode.DemoExcavator3D:
                            case TorlaLin.Enums.GNSSMode.WheelLoader:
                            case TorlaLin.Enums.GNSSMode.DemoWheelLoader:
                            case TorlaLin.Enums.GNSSMode.DemoDoser:
                            case TorlaLin.Enums.GNSSMode.Doser:
                            case TorlaLin.Enums.GNSSMode.Dredger:
                            case TorlaLin.Enums.GNSSMode.DemoDredger:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                mainMenuForm.ex.DigSet_StoreBoolValue(
                                    mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                                        (int)SettingsIndexes.DigSet_ShowBucketLength,
                                        out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                    yesNoLabelClass.ReturnItemBool(i), false);
                                break;

                            case TorlaLin.Enums.GNSSMode.Zaltetro:
                            case TorlaLin.Enums.GNSSMode.Belrobex:
                                mainMenuForm.ex.DigSet_StoreBoolValue(
                                    mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                                        (int)GPSZalriViaConfig.SettingsIndexes.DigSet_FlakeInfo,
                                        out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                    yesNoLabelClass.ReturnItemBool(i), false);
                                break;
                            default:
                                break;
                        }
                        break;

                    case 5:
                        // Row 5 is bucket heights for the first group. For Zaltetro and Belrobex
                        // it is grade info, which in that group follows directly after the single
                        // flake-info row.
                        switch (mainMenuForm.gpsOrRegularModeEnum)
                        {
                            case TorlaLin.Enums.GNSSMode.Excavator2D:
                            case TorlaLin.Enums.GNSSMode.Excavator3D:
                            case TorlaLin.Enums.GNSSMode.BackHoe2D:
                            case TorlaLin.Enums.GNSSMode.DemoExcavator3D:
                            case TorlaLin.Enums.GNSSMode.WheelLoader:
                            case TorlaLin.Enums.GNSSMode.DemoWheelLoader:
                            case TorlaLin.Enums.GNSSMode.DemoDoser:
                            case TorlaLin.Enums.GNSSMode.Doser:
                            case TorlaLin.Enums.GNSSMode.Dredger:
                            case TorlaLin.Enums.GNSSMode.DemoDredger:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                mainMenuForm.ex.DigSet_StoreBoolValue(
                                    mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                                        (int)SettingsIndexes.DigSet_ShowHeights,
                                        out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                    yesNoLabelClass.ReturnItemBool(i), false);
                                break;

                            case TorlaLin.Enums.GNSSMode.Zaltetro:
                            case TorlaLin.Enums.GNSSMode.Belrobex:
                                mainMenuForm.ex.DigSet_StoreBoolValue(
                                    mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                                        (int)GPSZalriViaConfig.SettingsIndexes.DigSet_GradeInfo,
                                        out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                    yesNoLabelClass.ReturnItemBool(i), false);
                                break;
                            default:
                                break;
                        }
                        break;

                    case 6:

                        // Row 6 is grade info for the first group and arrow to bucket for Zaltetro
                        // and Belrobex. That group's rows sit one position earlier because it adds
                        // one mode row instead of two.
                        switch (mainMenuForm.gpsOrRegularModeEnum)
                        {
                            case TorlaLin.Enums.GNSSMode.Excavator2D:
                            case TorlaLin.Enums.GNSSMode.Excavator3D:
                            case TorlaLin.Enums.GNSSMode.BackHoe2D:
                            case TorlaLin.Enums.GNSSMode.DemoExcavator3D:
                            case TorlaLin.Enums.GNSSMode.WheelLoader:
                            case TorlaLin.Enums.GNSSMode.DemoWheelLoader:
                            case TorlaLin.Enums.GNSSMode.DemoDoser:
                            case TorlaLin.Enums.GNSSMode.Doser:
                            case TorlaLin.Enums.GNSSMode.Dredger:
                            case TorlaLin.Enums.GNSSMode.DemoDredger:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                mainMenuForm.ex.DigSet_StoreBoolValue(
                                    mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                                        (int)SettingsIndexes.DigSet_GradeInfo,
                                        out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                    yesNoLabelClass.ReturnItemBool(i), false);
                                break;

                            case TorlaLin.Enums.GNSSMode.Zaltetro:
                            case TorlaLin.Enums.GNSSMode.Belrobex:
                                mainMenuForm.ex.DigSet_StoreBoolValue(
                                    mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                                        (int)SettingsIndexes.DigSet_ShowArrowToBucket,
                                        out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                    yesNoLabelClass.ReturnItemBool(i), false);
                                break;
                            default:
                                break;
                        }
                        break;

                    case 7:
                        // Row 7 is arrow to bucket for the first group and levelling grade for
                        // Zaltetro and Belrobex, where it is their last row.
                        switch (mainMenuForm.gpsOrRegularModeEnum)
                        {
                            case TorlaLin.Enums.GNSSMode.Excavator2D:
                            case TorlaLin.Enums.GNSSMode.Excavator3D:
                            case TorlaLin.Enums.GNSSMode.BackHoe2D:
                            case TorlaLin.Enums.GNSSMode.DemoExcavator3D:
                            case TorlaLin.Enums.GNSSMode.WheelLoader:
                            case TorlaLin.Enums.GNSSMode.DemoWheelLoader:
                            case TorlaLin.Enums.GNSSMode.DemoDoser:
                            case TorlaLin.Enums.GNSSMode.Doser:
                            case TorlaLin.Enums.GNSSMode.Dredger:
                            case TorlaLin.Enums.GNSSMode.DemoDredger:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                            case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                mainMenuForm.ex.DigSet_StoreBoolValue(
                                    mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                                        (int)SettingsIndexes.DigSet_ShowArrowToBucket,
                                        out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                    yesNoLabelClass.ReturnItemBool(i), false);
                                break;

                            case TorlaLin.Enums.GNSSMode.Zaltetro:
                            case TorlaLin.Enums.GNSSMode.Belrobex:
                                mainMenuForm.ex.DigSet_StoreBoolValue(
                                    mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                                        (int)SettingsIndexes.DigSet_ShowLevellingGrade,
                                        out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                    yesNoLabelClass.ReturnItemBool(i), false);
                                break;
                            default:
                                break;
                        }
                        break;

                    // Row 8 exists only for the first mode group, whose list has nine rows. The
                    // Zaltetro and Belrobex list stops at row 7.
                    case 8:
                        mainMenuForm.ex.DigSet_StoreBoolValue(
                            mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                                (int)SettingsIndexes.DigSet_ShowLevellingGrade,
                                out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            yesNoLabelClass.ReturnItemBool(i), false);
                        break;




                    default:
                        break;
                }
            }


            // The values are already written when TwoDGraphicSettingsForm opens, and
            // iFirstSelectedIndexDiggSett is passed through unchanged.
            new TwoDGraphicSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett){Visible = true}.Activate();

            DisposeAndClose();
        }

        //--------------------------------------
        // Label for 
        //----------------------------------------------------------------------
        void ShowYesNoListBoxSettings()
        {
            // The list is created with the On and Off texts for its two states. Rows are then
            // appended in display order, which fixes the indices that BackButton_Pressed relies
            // on.
            yesNoLabelClass = new YesNoTabelClass(this, "", mainMenuForm.allTextStrings.Digging_On, mainMenuForm.allTextStrings.Digging_Off, mainMenuForm);

            // Each row starts from its stored value. ReturnPath_SharedDiggingSettings sets
            // ex.bLengthMeasurement through its out parameter, and because arguments are evaluated
            // left to right, DigSet_ReturnBoolValue receives that freshly set value.
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowTargetArrow, mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SettingsIndexes.DigSet_ShowTargetArrow, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement));
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_BucketHeight, mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SettingsIndexes.DigSet_ShowBucketHeight, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement));

            // IsGPSMode decides row 2 here and again in BackButton_Pressed. The mode must
            // therefore stay the same between building and saving, or the row would be written to
            // the other setting.
            if (UsefulBoolMethods.IsGPSMode(mainMenuForm.gpsOrRegularModeEnum))
            {
                yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowFlakeInfo, mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SettingsIndexes.DigSet_FlakeInfo, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement));
            }
            else
            {
                yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowTopView, mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SettingsIndexes.DigSet_ShowTopView, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement));
            }
            // Bucket view is row 3 in every mode.
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowBucketView, mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SettingsIndexes.DigSet_ShowBucketView, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement));


            //that concerns levelling
            switch (mainMenuForm.gpsOrRegularModeEnum)
            {
                // The first group adds two rows, bucket length at position 4 and heights at
                // position 5.
                case TorlaLin.Enums.GNSSMode.Excavator2D:
                case TorlaLin.Enums.GNSSMode.Excavator3D:
                case TorlaLin.Enums.GNSSMode.BackHoe2D:
                case TorlaLin.Enums.GNSSMode.DemoExcavator3D:
                case TorlaLin.Enums.GNSSMode.WheelLoader:
                case TorlaLin.Enums.GNSSMode.DemoWheelLoader:
                case TorlaLin.Enums.GNSSMode.DemoDoser:
                case TorlaLin.Enums.GNSSMode.Doser:
                case TorlaLin.Enums.GNSSMode.Dredger:
                case TorlaLin.Enums.GNSSMode.DemoDredger:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_BucketLength, mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SettingsIndexes.DigSet_ShowBucketLength, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement));
                    yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_HeightsBucket, mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SettingsIndexes.DigSet_ShowHeights, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement));
                    break;
                // Zaltetro and Belrobex add one row, flake info, at position 4. Any other mode
                // matches no case and adds nothing here.
                case TorlaLin.Enums.GNSSMode.Zaltetro:
                case TorlaLin.Enums.GNSSMode.Belrobex:
                    yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowFlakeInfo, mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)GPSZalriViaConfig.SettingsIndexes.DigSet_FlakeInfo, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement));
                    break;
            }

            // The last three rows are added in every mode, so their positions shift with the rows
            // above. Grade info is row 6 in the first group, 5 for Zaltetro and Belrobex, and 4
            // for other modes, with arrow to bucket and levelling grade following. This gives
            // lists of nine, eight or seven rows.
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowGradeInfo, mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SettingsIndexes.DigSet_GradeInfo, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement));
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowArrowToBucket, mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SettingsIndexes.DigSet_ShowArrowToBucket, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement));
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowGradeBucket, mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SettingsIndexes.DigSet_ShowLevellingGrade, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement));
            // The list is drawn once, after all rows are in place.
            yesNoLabelClass.DrawListBox();
        }

        /// <summary>
        /// Created in ShowYesNoListBoxSettings, read by BackButton_Pressed and released in
        /// DisposeAndClose.
        /// </summary>
        YesNoTabelClass yesNoLabelClass;

        void LabelSettings()
        {
            // Only the machine-mode text is drawn, offset from the form's Location by the
            // tracking-label distances, in the small regular font.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }
    }
}
