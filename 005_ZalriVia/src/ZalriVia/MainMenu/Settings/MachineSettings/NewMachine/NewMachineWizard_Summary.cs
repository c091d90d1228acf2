/*
 * Shows the last page of the new-machine wizard: a two-column list of the values held in a
 * NewMachineWizard_TemporaryStore, with Save, Edit and Details buttons. Each constructor records
 * its caller in ClassCreatedBy and then calls AddControlsAndCreateObjects. That method builds the
 * buttons, draws the tracking label and fills the list, whose rows depend on
 * mainMenuForm.gpsOrRegularModeEnum. Edit stores the selected row index in the shared store, opens
 * the wizard step whose label matches the row text, and closes this page. Save calls a long series
 * of write methods on mainMenuForm.ex for the new machine, then opens MachineSettingsForm or
 * DiggingWarningsForm according to ClassCreatedBy and closes this page.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using ZalriVia;
using ZalriVia.GnssPositioning;
using ZalriVia.CyrerexClient;
using ZalriVia.TalraZo.Graphics;
using ZalriVia.MainMenu.SharedFormsShowInformation;
using Microsoft.WindowsCE.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.MainMenu.Settings.MachineSettings;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails;

namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachine
{
	/// <summary>
	/// Summary page of the new machine wizard.
	/// </summary>
    internal class NewMachineWizard_Summary : ZalriViaForm
    {
        #region private variables/UI objects/buttons/graphic objects etc
        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created by ButtonSettings and hidden straight after its handler is hooked. Its Pressed
        /// handler opens the lengths details form without closing this page.
        /// </summary>
        private PictureBoxButton DetailsButton;
        /// <summary>
        /// Wizard state shared with every step form opened from here. ListBoxSettings reads it,
        /// Edit writes iSelectedIndexToUse into it, and Save reads it. For dredgers, Save also
        /// swaps two of its lengths inside the store itself.
        /// </summary>
        private NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;
        /// <summary>
        /// Obtained from GetEditButton, so this is the Edit button. Its visibility follows
        /// graphicParameters.SelectButtonVisible, and pressing it opens the step form for the
        /// highlighted row.
        /// </summary>
        private PictureBoxButton SelectButton;
        /// <summary>
        /// Pressing it runs SaveButton_Pressed, which creates the machine and then leaves this
        /// page.
        /// </summary>
        private PictureBoxButton SaveButton;

        /// <summary>
        /// Set first in each constructor, before AddControlsAndCreateObjects reaches LabelSettings,
        /// which switches on it. Later it decides which constructor overload the Edit targets
        /// receive and which form Save opens.
        /// </summary>
        private enumClassCreatedBy ClassCreatedBy;
        /// <summary>
        /// Has two values, one per constructor. Every switch on it also has a default branch that
        /// does nothing.
        /// </summary>
        private enum enumClassCreatedBy
        {
            Constructor1_Default,
            Constructor2_AccessedFromDiggingWarningsFrom
        };

        /// <summary>
        /// A new list is created by ListBoxSettings on each build. Row order matters for two
        /// reasons: Edit matches on the row's first-column text, and the stored selected index is
        /// applied to this list right after it is filled.
        /// </summary>
        private TwoColumnListBox MachineSettingsListBox;

        #endregion private variables/UI objects/buttons/graphic objects etc

        #region variables/misc

        /// <summary>
        /// Set only by the second constructor and read only in the second-constructor branches.
        /// There it is passed unchanged to every step form and to the DiggingWarningsForm opened
        /// after Save. In the first constructor's path it stays null.
        /// </summary>
        private string sDiggingWindowToEnter;

        /// <summary>
        /// DEBUG. When true, a failed machine creation is written to the console.
        /// </summary>
        private static  bool bDEBUG;
        /// <summary>
        /// Static, so every instance shares it. It holds the result of the latest
        /// CreateNewExcavator call and is read only by the debug print in SaveButton_Pressed. The
        /// saving steps after that call run whatever its value is.
        /// </summary>
        private static bool bOperationSuccessful;

        #endregion variables/misc

        #region methods

        /// <summary>
        /// Follows the standard disposing pattern. The designer container is released only on an
        /// explicit Dispose call (disposing true), and the base form is disposed afterwards in both
        /// cases.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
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
            // NewMachineWizard_Summary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewMachineWizard_Summary";
            this.Text = "NewMachineWizard_Summary";
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code

        /// <summary>
        /// Constructor 1 is for when accessed from Main Menu.
        /// </summary>
        internal NewMachineWizard_Summary(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, int iMachineDetailsListBoxSelectedIndexIncoming)
        {
            // Recorded before the build because LabelSettings, run inside
            // AddControlsAndCreateObjects, switches on this value.
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;

            InitializeComponent();

            // Must be assigned before AddControlsAndCreateObjects, which reads the mode, the text
            // strings and the graphic parameters from it on its first lines.
            mainMenuForm = mainMenuFormIncoming;
            
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            // Builds the page. The highlighted row comes from iSelectedIndexToUse in the store.
            AddControlsAndCreateObjects();
        }
        
        /// <summary>
        /// Constructor 2 is for when accessed from DiggingWarningsFrom(). We set sDiggingWindowToEnter, which is the argument passed to the from from which we want to call DiggingWarningsFrom() again.
        /// </summary>
        internal NewMachineWizard_Summary(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, int iMachineDetailsListBoxSelectedIndexIncoming, MainMenuForm mainMenuFormIncoming)
        {
            // Marks the caller, so Edit forwards sDiggingWindowToEnter to the step forms and Save
            // reopens DiggingWarningsForm instead of MachineSettingsForm.
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsFrom;

            // Set before InitializeComponent here but after it in the other constructor. The
            // designer method does not use it, so only its position before
            // AddControlsAndCreateObjects matters.
            mainMenuForm = mainMenuFormIncoming;

            InitializeComponent();

            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            // Kept for the life of the page so that the Save and Edit handlers can forward it
            // later.
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the page in a fixed order: reset the row index for some modes, apply standard
        /// window settings, create the buttons, draw the tracking label, then create and fill the
        /// list and select a row. The list must exist before its SelectedIndex is set, so
        /// ListBoxSettings must stay ahead of that last step.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // For the seven modes listed, the highlighted row is reset to index 0, which is
                // the Name row in every list variant, so an earlier Edit choice is not kept. Every
                // other mode keeps the index already in the store, including the demo modes and
                // Demo_GPS_Dredger.
                switch (mainMenuForm.gpsOrRegularModeEnum)
                {
                    case GPS_Or_RegularMode.Wheelloader_GPS:
                        newMachineWizard_TemporaryStore.iSelectedIndexToUse = 0;
                        break;
                    case GPS_Or_RegularMode.Dredger_GPS:
                        newMachineWizard_TemporaryStore.iSelectedIndexToUse = 0;
                        break;
                    case GPS_Or_RegularMode.Doser_GPS:
                        newMachineWizard_TemporaryStore.iSelectedIndexToUse = 0;
                        break;
                    case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                        newMachineWizard_TemporaryStore.iSelectedIndexToUse = 0;
                        break;
                    case GPS_Or_RegularMode.HarvesterGPS:
                        newMachineWizard_TemporaryStore.iSelectedIndexToUse = 0;
                        break;
                    case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                        newMachineWizard_TemporaryStore.iSelectedIndexToUse = 0;
                        break;
                    case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                        newMachineWizard_TemporaryStore.iSelectedIndexToUse = 0;
                        break;
                }

                //Standard settings for this window
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // Buttons come first. LabelSettings then draws onto Graphics_ZalriViaForm, and
                // ListBoxSettings assigns a new list to MachineSettingsListBox.
                ButtonSettings();
                LabelSettings();
                ListBoxSettings();

                // Restores the highlight. Example: built in a mode that falls to the default row
                // set, with iSelectedIndexToUse 4 and no articulated boom, the rows run Name 0,
                // Boom 1, boom type 2, placement 3, Arm 4, so the Arm row is selected.
                MachineSettingsListBox.SelectedIndex = newMachineWizard_TemporaryStore.iSelectedIndexToUse;
            }
            catch (System.OutOfMemoryException E_T)
            {
                // On OutOfMemoryException the page shows two message boxes. The second reports
                // GC.GetTotalMemory(false), a figure read without forcing a collection first. It
                // then releases the picture box and the Save and Edit buttons, forces a
                // collection, waits for finalizers, and rebuilds by calling itself.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                // Only these three objects are released here. The rebuild assigns DetailsButton
                // and MachineSettingsListBox afresh when it runs ButtonSettings and
                // ListBoxSettings again.
                PictureBox_ZalriViaForm.Dispose();

                SelectButton.Dispose();
                SaveButton.Dispose();
                // Collect followed by WaitForPendingFinalizers lets the finalizers of the released
                // objects run before the rebuild starts allocating again.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                E_T.ToString();

                // The rebuild is a recursive call made inside this catch. Any later
                // OutOfMemoryException is therefore handled by the new call's own handler, not by
                // this one.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Releases the page's own controls, unhooks the three Pressed handlers, and finally hands
        /// the form to UseFulDisposeMethods.CloseAndDispose. Every handler that leaves this page
        /// creates the next form first and calls this afterwards. Each member is null-checked
        /// because a build interrupted by an exception may have left some fields unassigned.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }
            if (SaveButton != null)
            {
                SaveButton.Dispose();
            }

            if (MachineSettingsListBox != null)
            {
                MachineSettingsListBox.Dispose();
            }

            #region delegated methods

            // Removing with a new EventHandler for the same method works because delegates compare
            // equal by target and method. The handlers added in ButtonSettings are the ones
            // removed here.
            if (SaveButton != null)
            {
                SaveButton.Pressed -= new EventHandler(SaveButton_Pressed);
            }
            if (SelectButton != null)
            {
                SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);
            }
            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }
            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }
            if (SaveButton != null)
            {
                SaveButton.Dispose();
            }

            if (MachineSettingsListBox != null)
            {
                MachineSettingsListBox.Dispose();
            }

            #endregion delegated methods

            // Called last, once the owned controls are released and the handlers removed.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region graphic stuff

        /// <summary>
        /// Set the labels.
        /// </summary>
        private void LabelSettings()
        {
            // Both constructor cases draw the same tracking text from GetModeCurrentMachine, so
            // the two branches give the same output. The text is placed at the form's Location
            // plus the side and top distances from graphicParameters, in the 10-point regular font
            // scaled by AdjustToScreenSize. Any other ClassCreatedBy value draws nothing.
            switch (ClassCreatedBy)
            {
                default:
                    break;
                case enumClassCreatedBy.Constructor1_Default:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsFrom:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                    break;
            }
        }

        /// <summary>
        /// Set the list box variables.
        /// </summary>
        private void ListBoxSettings()
        {
            // Picks the list title from the mode: the "new" text, a space, then the machine-type
            // text. Doser_GPS and the roof-antenna doser modes share the doser title, and both
            // back-tool doser modes get the drain-plow title. Modes not listed get the generic
            // new-machine title.
            switch (mainMenuForm.gpsOrRegularModeEnum)
            {
                case GPS_Or_RegularMode.Wheelloader_GPS:
                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                    MachineSettingsListBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Navigation_New + " " + mainMenuForm.allTextStrings.Machine_WheelLoader, "", mainMenuForm);
                    break;
                case GPS_Or_RegularMode.Dredger_GPS:
                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                    MachineSettingsListBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Navigation_New + " " + mainMenuForm.allTextStrings.Machine_Dredger, "", mainMenuForm);
                    break;
                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                    MachineSettingsListBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Navigation_New + " " + mainMenuForm.allTextStrings.Machine_DrainPlow, "", mainMenuForm);
                    break;
                case GPS_Or_RegularMode.Demo_Doser_GPS:
                case GPS_Or_RegularMode.Doser_GPS:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    MachineSettingsListBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Navigation_New + " " + mainMenuForm.allTextStrings.Machine_Doser, "", mainMenuForm);
                    break;
                case GPS_Or_RegularMode.HarvesterGPS:
                case GPS_Or_RegularMode.HarvesterGPSDemo:
                    MachineSettingsListBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Navigation_New + " " + mainMenuForm.allTextStrings.Machine_Harvester, "", mainMenuForm);
                    break;
                // OneDTwoD_BackHoe gets its own title here but falls through to the default row
                // set in the next switch.
                case GPS_Or_RegularMode.OneDTwoD_BackHoe:
                    MachineSettingsListBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Navigation_New + " " + mainMenuForm.allTextStrings.Machine_Backhoe, "", mainMenuForm);
                    break;
                default:
                    MachineSettingsListBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Machine_NewMachine, "", mainMenuForm);
                    break;
            }

            // Fills rows as label and value pairs. AddItem writes the first column and
            // AddItemSecondColum the value beside it, so each pair must stay together and in
            // order. Rows per group: wheel loader and roof dosers 3, Doser_GPS and back-tool
            // dosers 3, dredgers 7 or 8, harvesters and the default 12 or 13. The extra row
            // appears only with an articulated boom.
            switch (mainMenuForm.gpsOrRegularModeEnum)
            {
                // Wheel-loader and roof-antenna doser rows show only the name, the boom length and
                // the Y offset.
                case GPS_Or_RegularMode.Wheelloader_GPS:
                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
                    MachineSettingsListBox.AddItemSecondColum(newMachineWizard_TemporaryStore.MachineName);

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Boom);
                    // Lengths are shown with three decimals followed by the length unit text.
                    // BoomLength is held as a string in the store, and that same string is what
                    // Save passes on.
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.BoomLength, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
                    
                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.BoomOff_Y_Length, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
                    break;
                // Dredger rows: the Machine_LengthDredger row shows BoomLength, and the
                // Machine_Boom row, present only with an articulated boom, shows ArticBoomLength.
                // SaveButton_Pressed swaps these two fields before creating the machine. The
                // height row shows LengthLink.
                case GPS_Or_RegularMode.Dredger_GPS:
                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
                    MachineSettingsListBox.AddItemSecondColum(newMachineWizard_TemporaryStore.MachineName);

                    // Chooses the boom-type value text: the articulated text when the store flag
                    // is true, otherwise the standard text.
                    string sArticName;
                    if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true)
                    {
                        sArticName = mainMenuForm.allTextStrings.MachineWizard_Artic;
                    }
                    else
                    {
                        sArticName = mainMenuForm.allTextStrings.MachineWizard_Standard;
                    }

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.MachineWizard_TypeOfBoom);
                    MachineSettingsListBox.AddItemSecondColum(sArticName);

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthDredger);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.BoomLength, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_HeightDredger);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.LengthLink, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                    // Added only for an articulated boom, which shifts every later row down by
                    // one. For example, the X offset row is index 4 without it and index 5 with
                    // it.
                    if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true)
                    {
                        MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Boom);
                        MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.ArticBoomLength, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
                    }

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_X);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.BoomOff_X_Length, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.BoomOff_Y_Length, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.BoomOff_Z_Length, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
                    break;
                // Harvester rows use the same sequence as the default branch below, including the
                // bucket sensor placement row and the articulated-boom row under the
                // Machine_ArticBoom label.
                case GPS_Or_RegularMode.HarvesterGPS:
                case GPS_Or_RegularMode.HarvesterGPSDemo:
                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
                    MachineSettingsListBox.AddItemSecondColum(newMachineWizard_TemporaryStore.MachineName);

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Boom);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.BoomLength, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                    string sArticNameHarvester;
                    if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true)
                    {
                        sArticNameHarvester = mainMenuForm.allTextStrings.MachineWizard_Artic;
                    }
                    else
                    {
                        sArticNameHarvester = mainMenuForm.allTextStrings.MachineWizard_Standard;
                    }

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.MachineWizard_TypeOfBoom);
                    MachineSettingsListBox.AddItemSecondColum(sArticNameHarvester);

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_BucketSensorPlacement);
                    // The placement row shows the bucket-sensor text when the stored placement
                    // equals BucketSensorPlacementDirectlyOnBucket, and the control-arm text for
                    // any other value.
                    if (newMachineWizard_TemporaryStore.BucketSensorPlaceMent == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                        MachineSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_Bucket);
                    else
                        MachineSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Machine_ControlArm);

                    if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true)
                    {
                        MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_ArticBoom);
                        MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.ArticBoomLength, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
                    }

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Arm);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.ArmLength, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                    // This label can also appear as the value of the placement row above, when the
                    // sensor is not directly on the bucket.
                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_ControlArm);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.LengthCtrl, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LowerArmBoltToCtrlArm);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_UpperArmBoltToCtrlArm);
                    // The upper-bolt row shows LengthControlX, the same field Save passes in the
                    // LengthControlX position.
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.LengthControlX, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Link);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.LengthLink, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_X);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.BoomOff_X_Length, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.BoomOff_Y_Length, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.BoomOff_Z_Length, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
                    break;
                // Doser_GPS and its demo show the name, a length taken from BoomLength, and a
                // height taken from BoomOff_Y_Length. Edit maps the height row to the Y offset
                // step for that reason.
                case GPS_Or_RegularMode.Demo_Doser_GPS:
                case GPS_Or_RegularMode.Doser_GPS:
                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
                    MachineSettingsListBox.AddItemSecondColum(newMachineWizard_TemporaryStore.MachineName);

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthDoser);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.BoomLength, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_HeightDoser);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.BoomOff_Y_Length, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
                    break;
                // Back-tool dosers use the same two fields as Doser_GPS but with drain-plow
                // labels.
                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
                    MachineSettingsListBox.AddItemSecondColum(newMachineWizard_TemporaryStore.MachineName);

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthDrainPlow);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.BoomLength, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_HeightDrainPlow);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.BoomOff_Y_Length, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
                    break;
                // Every other mode, OneDTwoD_BackHoe included, gets the full row set.
                default:
                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
                    MachineSettingsListBox.AddItemSecondColum(newMachineWizard_TemporaryStore.MachineName);

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Boom);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.BoomLength, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                    string sArticNameExc;
                    if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true)
                    {
                        sArticNameExc = mainMenuForm.allTextStrings.MachineWizard_Artic;
                    }
                    else
                    {
                        sArticNameExc = mainMenuForm.allTextStrings.MachineWizard_Standard;
                    }

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.MachineWizard_TypeOfBoom);
                    MachineSettingsListBox.AddItemSecondColum(sArticNameExc);

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_BucketSensorPlacement);
                    if (newMachineWizard_TemporaryStore.BucketSensorPlaceMent == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                        MachineSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_Bucket);
                    else
                        MachineSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Machine_ControlArm);

                    if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true)
                    {
                        MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_ArticBoom);
                        MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.ArticBoomLength, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
                    }

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Arm);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.ArmLength, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_ControlArm);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.LengthCtrl, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LowerArmBoltToCtrlArm);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_UpperArmBoltToCtrlArm);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.LengthControlX, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Link);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.LengthLink, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_X);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.BoomOff_X_Length, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.BoomOff_Y_Length, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z);
                    MachineSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(newMachineWizard_TemporaryStore.BoomOff_Z_Length, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
                    break;
            }
        }

        /// <summary>
        /// Creates the Save, Edit and Details buttons through gmc.buttonMet and wires each Pressed
        /// event. DisposeAndClose removes these same three handlers, so any new button needs a
        /// matching removal there.
        /// </summary>
        private void ButtonSettings()
        {
            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Pressed += new System.EventHandler(SaveButton_Pressed);

            SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            SelectButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;
            SelectButton.Pressed += new System.EventHandler(SelectButton_Pressed);
            
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);

            DetailsButton.Pressed += new System.EventHandler(DetailsButton_Pressed);
            DetailsButton.Visible = false;
        }

        /// <summary>
        /// Open Details form.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // Disables this page instead of closing it, unlike Save and Edit, and passes the page
            // itself to the details form together with the articulated-boom flag.
            Enabled = false;

            //Details w/o Save button
            new MachineLengthsSummaryDetailsFrom(mainMenuForm, this, newMachineWizard_TemporaryStore.MachineHasArticBoom) { Visible = true }.Activate();
        }

        #endregion graphic stuff

        #region save etc

        /// <summary>
        /// Save changes - Create new machine
        /// </summary>
        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            #region save data

            // The order of the saving steps matters. The mode is captured first. The boom flag and
            // lengths are then adjusted for harvesters and dredgers, and the machine is created
            // and made current. Next come the laser, pitch-and-roll and per-sensor defaults, and
            // last the compass is switched off for GPS modes. None of these steps is skipped when
            // creation returns false.
            mainMenuForm.ex.StoreChangesMadeToSystemThatShouldBeBackedup(true);

            mainMenuForm.ex.NumberOfMachines();

            // Captured before any write so that WriteMode receives the mode active while the
            // wizard ran. Nothing in this method assigns gpsOrRegularModeEnum.
            GPS_Or_RegularMode sOldModeName = mainMenuForm.gpsOrRegularModeEnum;

            // Harvesters are always saved with an articulated boom, whatever the store flag held.
            // The summary may therefore have shown the standard boom type for a machine that is
            // saved as articulated.
            if (UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))
                newMachineWizard_TemporaryStore.MachineHasArticBoom = true;

            string sTemp;

            // Dredgers are always saved without an articulated boom, and BoomLength and
            // ArticBoomLength swap places inside the store field. Example: the summary showed
            // 12.000 as the dredger length (BoomLength) and 4.000 as the boom (ArticBoomLength).
            // CreateNewExcavator then receives BoomLength 4.000 and ArticBoomLength 12.000.
            if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
            {
                newMachineWizard_TemporaryStore.MachineHasArticBoom = false;

                sTemp = newMachineWizard_TemporaryStore.BoomLength;
                newMachineWizard_TemporaryStore.BoomLength = newMachineWizard_TemporaryStore.ArticBoomLength;
                newMachineWizard_TemporaryStore.ArticBoomLength = sTemp;
            }

            // Passes every length as held in the store, together with both articulated flags. The
            // boolean result is kept only for the debug print further down.
            bOperationSuccessful = mainMenuForm.ex.CreateNewExcavator(newMachineWizard_TemporaryStore.MachineName, newMachineWizard_TemporaryStore.BoomLength, newMachineWizard_TemporaryStore.MachineHasArticBoom, newMachineWizard_TemporaryStore.ArticBoomLength, newMachineWizard_TemporaryStore.ArmLength, newMachineWizard_TemporaryStore.MachineHasArticArm, newMachineWizard_TemporaryStore.ArticArmLength, newMachineWizard_TemporaryStore.LengthCtrl, newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm, newMachineWizard_TemporaryStore.LengthControlX, newMachineWizard_TemporaryStore.LengthLink, newMachineWizard_TemporaryStore.BoomOff_X_Length, newMachineWizard_TemporaryStore.BoomOff_Y_Length, newMachineWizard_TemporaryStore.BoomOff_Z_Length);
            
            // The machine name from the store is the key for this and for every per-machine write
            // that follows.
            mainMenuForm.ex.StoreCurrentExcavator(newMachineWizard_TemporaryStore.MachineName, mainMenuForm.gpsOrRegularModeEnum);
                        
            //Make it the current machine
            mainMenuForm.ex.WriteMode(newMachineWizard_TemporaryStore.MachineName, sOldModeName);
            
            mainMenuForm.ex.WriteCoordinateControlledSet(newMachineWizard_TemporaryStore.MachineName, false);
            mainMenuForm.ex.WriteRadiusChecked(newMachineWizard_TemporaryStore.MachineName, false);
            mainMenuForm.ex.WriteAngleDifferenceSet(newMachineWizard_TemporaryStore.MachineName, true);
            if (NewMachineWizard_Summary.bDEBUG && NewMachineWizard_Summary.bOperationSuccessful == false)
            {
                Console.WriteLine("\nNewMachineWizard_Summary(): CreateNewExcavator failed.");
            }

            // Written after creation so the placement chosen in the wizard is stored against the
            // new machine's name.
            mainMenuForm.ex.WriteBucketSensorPlacement(newMachineWizard_TemporaryStore.MachineName, newMachineWizard_TemporaryStore.BucketSensorPlaceMent);
            
            
            mainMenuForm.ex.WriteLaserSensor_FirstDistanceValuesStored(false);
            mainMenuForm.ex.WriteLaserSensor_SecondDistanceValuesStored(newMachineWizard_TemporaryStore.MachineName, false);
            mainMenuForm.ex.WritePitchAndRollOn(true);
            mainMenuForm.ex.WriteControl_X_Set(newMachineWizard_TemporaryStore.MachineName, true);
            mainMenuForm.ex.WriteBucketSensorPlacementAndDirection_Set(newMachineWizard_TemporaryStore.MachineName, true);

            //Sensor stuff
            //Default value, eg sensors like swp-ministar-os, normal sensor on left, eg a wheelloader

            mainMenuForm.ex.WriteStandardAngleAdjustedBecauseOfSlewWheel(newMachineWizard_TemporaryStore.MachineName, mainMenuForm.ex.BoomSensorString, true);
            // The same slew-wheel default is written for the boom, arm laser, arm, articulated
            // boom and bucket sensor names, whether or not the machine has an articulated boom.
            mainMenuForm.ex.WriteStandardAngleAdjustedBecauseOfSlewWheel(newMachineWizard_TemporaryStore.MachineName, mainMenuForm.ex.ArmLaserSensorString, true);
            mainMenuForm.ex.WriteStandardAngleAdjustedBecauseOfSlewWheel(newMachineWizard_TemporaryStore.MachineName, mainMenuForm.ex.ArmSensorString, true);
            mainMenuForm.ex.WriteStandardAngleAdjustedBecauseOfSlewWheel(newMachineWizard_TemporaryStore.MachineName, mainMenuForm.ex.ArticBoomSensorString, true);
            mainMenuForm.ex.WriteStandardAngleAdjustedBecauseOfSlewWheel(newMachineWizard_TemporaryStore.MachineName, mainMenuForm.ex.BucketSensorString, true);
            // Resets every sensor name from GetAllSensorNamesSystem for this machine, by type. The
            // pitch-roll-compass and pitch-roll sensors get zeroed pitch-roll values with normal
            // direction and are marked uncalibrated, and the compass one also turns the compass
            // on. Every other name is stored as a standard angle sensor with zero value and normal
            // direction and marked uncalibrated. An empty array writes nothing.
            string[] psSensorArrayTemp = mainMenuForm.ex.GetAllSensorNamesSystem();
            for (int Counter_T = 0; Counter_T < psSensorArrayTemp.Length; Counter_T++)
            {
                if (psSensorArrayTemp[Counter_T] == mainMenuForm.ex.PitchRollCompassSensorString)
                {

                    mainMenuForm.ex.StorePitchRollCompassSensorValues(newMachineWizard_TemporaryStore.MachineName, true, 0f, 0f, true, 0f, 0f, 0f, 0f, true, mainMenuForm.ex.SensorDirectionNormal, true);
                    // This call names the machine through GetCurrentExcavatorName instead of the
                    // wizard's MachineName. StoreCurrentExcavator has already run above.
                    mainMenuForm.ex.WriteUseCompass(mainMenuForm.ex.GetCurrentExcavatorName, true);
                    mainMenuForm.ex.WriteBoolCompassCalibratedOldMethod(newMachineWizard_TemporaryStore.MachineName, false);
                    mainMenuForm.ex.WriteBoolPitchRollCalibrated(newMachineWizard_TemporaryStore.MachineName, false);
                }
                else if (psSensorArrayTemp[Counter_T] == mainMenuForm.ex.PitchRollSensorString)
                {
                    mainMenuForm.ex.StorePitchRollCompassSensorValues(newMachineWizard_TemporaryStore.MachineName, true, 0f, 0f, true, 0f, 0f, 0f, 0f, true, mainMenuForm.ex.SensorDirectionNormal, true);
                    mainMenuForm.ex.WriteBoolCompassCalibratedOldMethod(newMachineWizard_TemporaryStore.MachineName, false);
                    mainMenuForm.ex.WriteBoolPitchRollCalibrated(newMachineWizard_TemporaryStore.MachineName, false);
                }
                else
                {
                    mainMenuForm.ex.StoreStandardAngleSensorValues(newMachineWizard_TemporaryStore.MachineName, psSensorArrayTemp[Counter_T], true, 0f, true, mainMenuForm.ex.SensorDirectionNormal);
                    mainMenuForm.ex.WriteStandardAngleSensorCalibrated(newMachineWizard_TemporaryStore.MachineName, psSensorArrayTemp[Counter_T], false);
                }
            }

            // Runs once, after every sensor has been reset, not once per sensor.
            mainMenuForm.serialPortSupervisor.StopSensorCalibration();

            //Stop using the sensors that are tagged on top of the cab
            if (mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.Wheelloader_GPS
                || mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.Demo_GPS_WheelLoader
                || mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.Demo_Doser_GPS
                || mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.Doser_GPS
                || mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.Dredger_GPS
                || mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.Demo_GPS_Dredger
                || mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.HarvesterGPS
                || mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.HarvesterGPSDemo
                || mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.DoserWithAntennasOnBackTool
                || mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo
                || mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.DoserWithAntennasOnRoof
                || mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo
                || mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool
                || mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo)
            {
                // Kept after the sensor loop so that, for the fourteen modes listed, this
                // compass-off write comes after the loop's own WriteUseCompass(true). For other
                // modes the loop's setting is the last one written.
                mainMenuForm.ex.WriteUseCompass(newMachineWizard_TemporaryStore.MachineName, false);
            }

            #endregion save data

            #region open new form

            // The next form is created and shown before DisposeAndClose, so another form is
            // already up while this page closes. An unexpected ClassCreatedBy value leaves this
            // page open after saving.
            switch (ClassCreatedBy)
            {
                default:
                    break;
                // Opened from the main menu, so saving leads back to the machine settings list.
                case enumClassCreatedBy.Constructor1_Default:
                    //Change to new form
                    new MachineSettingsForm(mainMenuForm) { Visible = true }.Activate();

                    //Dispose
                    DisposeAndClose();
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsFrom:
                    //Change to new form
                    DiggingWarningsForm DiggingWarningsFromCurrent = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                    // Errors while showing or activating the warnings form are swallowed, so this
                    // page is still closed below.
                    try
                    {
                        DiggingWarningsFromCurrent.Visible = true;
                        DiggingWarningsFromCurrent.Activate();
                    }
                    catch
                    { }
                    //Dispose
                    DisposeAndClose();
                    break;
            }

            #endregion open new form
        }

        #endregion save etc

        #region select etc

        /// <summary>
        /// Opens a form based on the user selection.
        /// </summary>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // The row is identified by its first-column text, not its position, so Edit works
            // whatever index a mode's list gives that row.
            string sCurrentItemSelected = MachineSettingsListBox.ItemName(MachineSettingsListBox.SelectedIndex);

            // Stored before any step form opens, because the new form takes the same store and
            // this page closes right after. AddControlsAndCreateObjects reads this value when the
            // page is built again.
            newMachineWizard_TemporaryStore.iSelectedIndexToUse = MachineSettingsListBox.SelectedIndex;

            // Both constructor branches map the same labels to the same step forms and differ only
            // in the overload used. The first passes mainMenuForm, the store and false flags; the
            // second passes the store, sDiggingWindowToEnter and mainMenuForm. Each match opens
            // one step form and then closes this page. A row whose text matches none of the labels
            // checked opens nothing.
            switch (ClassCreatedBy)
            {
                default:
                    break;
                case enumClassCreatedBy.Constructor1_Default:

                    // Dredgers use their own mapping because their labels stand for other fields.
                    // The dredger length row opens the boom-length step, the Machine_Boom row
                    // opens the articulated-boom-length step, and the height row opens the
                    // link-length step. This matches the values ListBoxSettings put beside those
                    // labels.
                    if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
                    {
                        //Open the correct settings page
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.String_Name)
                        {
                            // The name step's overload here takes only mainMenuForm and the store,
                            // without the false flag the other steps receive.
                            new NewMachineWizard_Step1_MachineNameForm(mainMenuForm, newMachineWizard_TemporaryStore) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_LengthDredger)
                        {
                            new NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.MachineWizard_TypeOfBoom)
                        {
                            new NewMachineWizard_Step2A_AskIfArticBoomForm(mainMenuForm, newMachineWizard_TemporaryStore, false) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_Boom)
                        {
                            new NewMachineWizard_Step3b_TypeArticBoomLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_HeightDredger)
                        {
                            new NewMachineWizard_Step8_TypeLinkLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false) { Visible = true }.Activate();
                            DisposeAndClose();
                        }

                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_LengthBoomOff_X)
                        {
                            new NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        // The doser height label is also accepted and maps to the Y offset step,
                        // because the doser height row shows BoomOff_Y_Length.
                        if ((sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y) || (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_HeightDoser))
                        {
                            new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z)
                        {
                            new NewMachineWizard_Step9C_TypeBoomOff_Z_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                    }
                    else
                    {
                        //Open the correct settings page
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.String_Name)
                        {
                            new NewMachineWizard_Step1_MachineNameForm(mainMenuForm, newMachineWizard_TemporaryStore) { Visible = true }.Activate();
                            DisposeAndClose();
                        }

                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Digging_BucketSensorPlacement)
                        {
                            // Bucket sensor placement has its own form. This row exists only in
                            // the harvester and default lists.
                            new BucketSensorDireclyOnBucketForm(mainMenuForm, newMachineWizard_TemporaryStore, false) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        //Doser version
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_Boom
                            || (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_LengthDoser))
                        {
                            // Machine_Boom and Machine_LengthDoser both show BoomLength, so both
                            // open the boom-length step.
                            new NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.MachineWizard_TypeOfBoom)
                        {
                            new NewMachineWizard_Step2A_AskIfArticBoomForm(mainMenuForm, newMachineWizard_TemporaryStore, false) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        //Doser version
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_ArticBoom)
                        {
                            // Outside dredgers, the articulated-boom row carries the
                            // Machine_ArticBoom label. It opens the same articulated-boom step as
                            // the dredger's Machine_Boom row.
                            new NewMachineWizard_Step3b_TypeArticBoomLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_Arm)
                        {
                            new NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, false) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_ControlArm)
                        {
                            new NewMachineWizard_Step5_TypeCtrlLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, false) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_LowerArmBoltToCtrlArm)
                        {
                            new NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_UpperArmBoltToCtrlArm)
                        {
                            new NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_Link)
                        {
                            new NewMachineWizard_Step8_TypeLinkLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_LengthBoomOff_X)
                        {
                            new NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if ((sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y) || (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_HeightDoser))
                        {
                            new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z)
                        {
                            new NewMachineWizard_Step9C_TypeBoomOff_Z_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                    }

                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsFrom:

                    // Same mapping as the first branch, but every step form is built with the
                    // overload that also takes sDiggingWindowToEnter, so the string is passed on
                    // to each step.
                    if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
                    {
                        //Open the correct settings page
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.String_Name)
                        {
                            new NewMachineWizard_Step1_MachineNameForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_LengthDredger)
                        {
                            new NewMachineWizard_Step3a_TypeBoomLengthForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.MachineWizard_TypeOfBoom)
                        {
                            new NewMachineWizard_Step2A_AskIfArticBoomForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_Boom)
                        {
                            new NewMachineWizard_Step3b_TypeArticBoomLengthForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if ((sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_HeightDredger))
                        {
                            new NewMachineWizard_Step8_TypeLinkLengthForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_LengthBoomOff_X)
                        {
                            new NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y || sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_HeightDoser)
                        {
                            new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z)
                        {
                            new NewMachineWizard_Step9C_TypeBoomOff_Z_LengthForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                    }
                    else
                    {
                        //Open the correct settings page
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.String_Name)
                        {
                            new NewMachineWizard_Step1_MachineNameForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Digging_BucketSensorPlacement)
                        {
                            new BucketSensorDireclyOnBucketForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        //Doser version
                        if ((sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_Boom)
                    || (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_LengthDoser))
                        {
                            new NewMachineWizard_Step3a_TypeBoomLengthForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.MachineWizard_TypeOfBoom)
                        {
                            new NewMachineWizard_Step2A_AskIfArticBoomForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        //Doser version
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_ArticBoom)
                        {
                            new NewMachineWizard_Step3b_TypeArticBoomLengthForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        //Doser version
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_Arm)
                        {
                            new NewMachineWizard_Step4a_TypeArmLengthForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, false, false, mainMenuForm) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_ControlArm)
                        {
                            new NewMachineWizard_Step5_TypeCtrlLengthForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, false, false, mainMenuForm) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_LowerArmBoltToCtrlArm)
                        {
                            new NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_UpperArmBoltToCtrlArm)
                        {
                            new NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_Link)
                        {
                            new NewMachineWizard_Step8_TypeLinkLengthForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_LengthBoomOff_X)
                        {
                            new NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if ((sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y || sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_HeightDoser))
                        {
                            new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        if (sCurrentItemSelected == mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z)
                        {
                            new NewMachineWizard_Step9C_TypeBoomOff_Z_LengthForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                    }
                    break;
            }
        }

        #endregion select etc

        #endregion methods
    }
}
