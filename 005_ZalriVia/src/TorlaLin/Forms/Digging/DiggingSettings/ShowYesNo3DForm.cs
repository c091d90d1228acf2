/*
 * Shows twenty-one on/off toggles for the 3D digging view, fills them from stored settings, and on
 * Back writes each toggle back before opening the 3D settings form. The constructor keeps the main
 * menu form, then AddControlsAndCreateObjects applies the window layout, creates the back button,
 * draws the machine-mode label and builds the toggle list. Toggle values come from three places: a
 * shared GPS screen settings record read through mainMenuForm.ex, other ex read and store pairs,
 * and the project settings IO, some of it keyed to the current project. The back handler reads
 * toggles by position, so its indices must match the order of the AddItem calls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.ReadWriteClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using MessageBox = System.Windows.Forms.MessageBox;

namespace TorlaLin.Forms.Digging.DiggingSettings
{
    /// <summary>
    /// On/off settings for the 3D digging view.
    /// </summary>
    public class ShowYesNo3DForm : ZalriViaForm
    {
        /// <summary>
        /// Structures
        /// </summary>
        private GPS_ScreenSettingsStruct gpsScreenStruct;

        /// <summary>
        /// Controls
        /// </summary>
        private PictureBoxButton BackButton;

        /// <summary>
        /// Graph
        /// </summary>
        private YesNoTabelClass yesNoLabelClass;

        private int iFirstSelectedIndexDiggSett;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ShowYesNo3DForm"/> class.
        /// </summary>
        /// <param name="mainMenuFormIncoming">The main menu form.</param>
        /// <param name="iFirstSelectedIndexDiggSettIncoming">The i first selected index the digg sett incoming.</param>
        public ShowYesNo3DForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Parameters
            //
            mainMenuForm = mainMenuFormIncoming;
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;

            // The main menu form must be assigned first, because every setup step reaches layout
            // helpers, texts and settings stores through mainMenuForm.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Disposes all objects. Makes it possible to (almost always) close the form
        /// </summary>
        public override void DisposeAndClose()
        {
            //
            // Dispose
            //
            // Pictures
            if (BackButton != null)
                BackButton.Dispose();

            // Graph
            if (yesNoLabelClass != null)
                yesNoLabelClass.Dispose();

            // Event handlers
            if (BackButton != null)
                BackButton.Pressed -= BackButton_Pressed;

            // Disposing
            if (BackButton != null)
                BackButton.Dispose();

            // Graph
            if (yesNoLabelClass != null)
                yesNoLabelClass.Dispose();

            // Close and dispose
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Generated Method; adds controls
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // On OutOfMemoryException the handler below shows two message boxes, forces a garbage
            // collection and waits for finalizers, then runs this whole method again from the
            // start, so the window settings and all three setup steps are repeated.
            try
            {
                // Layout
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                //
                // Settings
                //
                ButtonSettings();
                LabelSettings();
                // The back button exists before the list, but its handler only runs on a press, by
                // which time this step has created yesNoLabelClass and read gpsScreenStruct, both
                // of which the handler needs.
                ShowYesNoListBoxSettings();
            }
            catch (OutOfMemoryException e)
            {
                MessageBox.Show(
                    @"OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                // GetTotalMemory(false) reports the currently allocated managed bytes without
                // forcing a collection first, so the figure shown is the usage before the collect
                // below.
                MessageBox.Show(@"TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false));
                System.GC.Collect();
                // WaitForPendingFinalizers blocks until the finalizers queued by the collection
                // have run, so what they release is freed before the retry.
                System.GC.WaitForPendingFinalizers();
                e.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Settings; buttons
        /// </summary>
        private void ButtonSettings()
        {
            // The back button comes ready from the shared button helper; only the press handler is
            // attached here, and DisposeAndClose detaches it again.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
        }

        /// <summary>
        /// Handles the Press event of the backButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disable user interaction
            Enabled = false;

            //
            // Show target arrow
            //
            gpsScreenStruct.bShowTargetArrow = yesNoLabelClass.ReturnItemBool(0);

            //
            // Show bucket height
            //
            gpsScreenStruct.bShowBucketHeight = yesNoLabelClass.ReturnItemBool(1);

            //
            // Show bucket view
            //
            gpsScreenStruct.bShowBucketView = yesNoLabelClass.ReturnItemBool(2);

            //
            // Show bucket length
            //
            gpsScreenStruct.bShowBucketLength = yesNoLabelClass.ReturnItemBool(3);

            //
            // Show height above sea level
            //
            gpsScreenStruct.bShowHeightAboveSea = yesNoLabelClass.ReturnItemBool(4);

            //
            // Show flake info
            //
            gpsScreenStruct.bShowFlakeInfo = yesNoLabelClass.ReturnItemBool(5);

            //
            // Automatic transition between 2D and 3D views
            //
            gpsScreenStruct.bAutomaticViewChange = yesNoLabelClass.ReturnItemBool(6);

            //
            // Show line info in 2D
            //
            gpsScreenStruct.bShowLIneInfo2D = yesNoLabelClass.ReturnItemBool(7);

            // Positions follow the AddItem order in ShowYesNoListBoxSettings, not the order of
            // these lines: index 9 is the active-triangle fill, while index 8 (fill rectangles) is
            // handled next and goes to project settings instead of the record.
            gpsScreenStruct.bShowTriangleUnderExcavator = yesNoLabelClass.ReturnItemBool(9);

            //
            // Fill rectangles
            //
            mainMenuForm.zalriViaProjectSettingsIO.WriteFillRectangles(yesNoLabelClass.ReturnItemBool(8));

            // Index 10 is the item labelled with the excavator machine text; its value goes to ex
            // rather than into gpsScreenStruct.
            mainMenuForm.ex.StoreShowExcavatorIn3D(yesNoLabelClass.ReturnItemBool(10));

            // Arrow to bucket (11), cut lines (12) and line model fill (13) are saved for the
            // current project, while fill rectangles (8) and outline rectangles (17) are written
            // without a project argument.
            mainMenuForm.zalriViaProjectSettingsIO.WriteShowArrowExcavator(
                mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, yesNoLabelClass.ReturnItemBool(11));

            mainMenuForm.zalriViaProjectSettingsIO.WriteShowCutlines3D(
                mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, yesNoLabelClass.ReturnItemBool(12));

            //
            // Fill lines
            //
            mainMenuForm.zalriViaProjectSettingsIO.WriteFillLineModel(
                mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, yesNoLabelClass.ReturnItemBool(13));

            //
            // Show points
            //
            mainMenuForm.ex.StoreShowPoints(yesNoLabelClass.ReturnItemBool(14));

            //
            // Show line bucketview
            //
            mainMenuForm.ex.StoreShowLineBucketView(yesNoLabelClass.ReturnItemBool(15));

            //
            // Show text dxf
            //
            mainMenuForm.ex.StoreShowTextDXF(yesNoLabelClass.ReturnItemBool(16));

            //
            // Draw Outlines Rectangle
            //
            mainMenuForm.zalriViaProjectSettingsIO.WriteDrawOutlinesRectangle(yesNoLabelClass.ReturnItemBool(17));

            //
            // Rotate Map
            //
            mainMenuForm.ex.StoreRotateMap(yesNoLabelClass.ReturnItemBool(18));

            //
            // Rotate Text
            //
            mainMenuForm.ex.StoreRotateTextDXF(yesNoLabelClass.ReturnItemBool(19));

            //
            // Store draw grades
            //
            mainMenuForm.ex.StoreDrawGrades(yesNoLabelClass.ReturnItemBool(20));

            //
            // Store ini-file
            //
            mainMenuForm.ex.Write_SharedGPSDiggingSettings(gpsScreenStruct);


            //
            // Forms
            //
            ThreeDSettingsForm threeDForm = new ThreeDSettingsForm(mainMenuForm) {Visible = true};
            // The next form is shown and activated before this form is disposed; Enabled was set
            // false at the start of the handler, so the form takes no further input while the
            // writes run.
            threeDForm.Activate();

            //
            // Dispose
            //
            DisposeAndClose();
        }

        /// <summary>
        /// Shows the yes no list box settings.
        /// </summary>
        private void ShowYesNoListBoxSettings()
        {
            // The list gets this form as owner, an empty title and the localized on and off texts.
            // gpsScreenStruct is read once after it exists; the back handler changes items 0 to 7
            // and 9 in it and writes it back whole, so any fields this form does not list go back
            // with the values read here.
            yesNoLabelClass = new YesNoTabelClass(this, "", mainMenuForm.allTextStrings.Digging_On,
                                                  mainMenuForm.allTextStrings.Digging_Off, mainMenuForm);

            // Read current settings
            gpsScreenStruct = mainMenuForm.ex.Return_SharedGPSDiggingSettings();

            //
            // Add items
            //
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowTargetArrow,
                                    gpsScreenStruct.bShowTargetArrow);
            // Index 1; items 0 to 7 are taken straight from the shared GPS screen settings record.
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_BucketHeight, gpsScreenStruct.bShowBucketHeight);
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowBucketView,
                                    gpsScreenStruct.bShowBucketView);
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_BucketLength, gpsScreenStruct.bShowBucketLength);
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_BenchElevation,
                                    gpsScreenStruct.bShowHeightAboveSea);
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowFlakeInfo, gpsScreenStruct.bShowFlakeInfo);
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_AutomaticViewChange,
                                    gpsScreenStruct.bAutomaticViewChange);
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_LineInfo2D, gpsScreenStruct.bShowLIneInfo2D);
            // Index 8 reads from the project settings IO, not from the record, although it sits
            // between record-backed items 7 and 9.
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_FillRectangles,
                                    mainMenuForm.zalriViaProjectSettingsIO.ReadFillRectangles());
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_FillActiveTriangle,
                                    gpsScreenStruct.bShowTriangleUnderExcavator);
            // Index 10 uses the machine excavator text as its label and reads its value through
            // ex.
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Machine_Excavator, mainMenuForm.ex.ReadShowExcavatorIn3D());
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowArrowToBucket,
                                    mainMenuForm.zalriViaProjectSettingsIO.ReadShowArrowExcavator(
                                        mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));
            // Items 11 to 13 read the value stored for CurrentProject, matching the project-keyed
            // writes in the back handler.
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Project_CutLine,
                                    mainMenuForm.zalriViaProjectSettingsIO.ReadShowCutlines3D(
                                        mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Project_FillLineModel,
                                    mainMenuForm.zalriViaProjectSettingsIO.ReadFillLineModel(
                                        mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));
            // Items 14 to 16 and 18 to 20 come from ex read methods, each paired with a Store
            // method called in the back handler.
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Documentation_ShowPointsDiggingWindow,
                                    mainMenuForm.ex.ReadShowPoints());
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowLineBucketView,
                                    mainMenuForm.ex.ReadShowLineBucketView());
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowTextDXF, mainMenuForm.ex.ReadShowTextDXF());
            // Index 17 is read from the project settings IO without a project argument, like index
            // 8.
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowDrawOutLineRectangle,
                                    mainMenuForm.zalriViaProjectSettingsIO.ReadDrawOutlinesRectangle());
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_RotateMap, mainMenuForm.ex.ReadRotateMap());
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_RotateText,
                                    mainMenuForm.ex.ReadRotateTextDXF());
            // Last item, index 20; the list holds 21 items and the back handler reads indices 0
            // through 20.
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowGradeInfo, mainMenuForm.ex.ReadDrawGrades());

            //
            // Draw
            //
            yesNoLabelClass.DrawListBox();
        }

        /// <summary>
        /// Labels the settings.
        /// </summary>
        private void LabelSettings()
        {
            // Draws the current machine mode string through Graphics_ZalriViaForm, offset from the
            // form's Location by the configured side and top distances; a new SolidBrush is
            // created on each call.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                             NewGraphicClasses.FontClass.Font_Regular_10f,
                                             new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                             Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                   Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        #region Required designer variable.

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Dispose
            if (disposing && (components != null))
            {
                // components is only non-null if the designer added components;
                // InitializeComponent here adds none.
                components.Dispose();
            }

            // base.Dispose runs whether or not components existed, so the form's own resources are
            // released in every case.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ShowYesNo3DForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ShowYesNo3DForm";
            this.Text = "ShowYesNo3DForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
