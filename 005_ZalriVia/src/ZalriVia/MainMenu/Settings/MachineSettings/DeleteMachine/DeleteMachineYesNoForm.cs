using System;
using System.Runtime;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.MachineSettings;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;

/// <summary>
/// Handles the "are you sure you want to delete?" form, shown as part of settings/machine settings/
/// delete machine. Single instance.
/// </summary>
namespace ZalriVia.MainMenu.Settings.MachineSettings.DeleteMachine
{
    /// <summary>
    /// Single confirmation screen for deleting one stored machine profile. The profile name given
    /// to the constructor is the only one ever deleted.
    /// </summary>
    internal class DeleteMachineYesNoForm : ZalriViaForm
    {

        private TorlaLin.Controls.PictureBoxButton YesButton; //Button used to proceed with deletion
        private TorlaLin.Controls.PictureBoxButton NoButton; //Button pressed to go back to Machine Settings

        /// <summary>
        /// Full stored name of the machine to delete. It is compared against the current machine
        /// name and the stored names, so it must keep the exact stored form, not the parsed display
        /// name.
        /// </summary>
        string sMachineNameToBeDeleted;


        /// <summary>
        /// The form is instantiated with a machine name. That machine name will be the one deleted.
        /// Therefore this machine name must have be sent as an argument when invoking the 
        /// DeleteMachineYesNoForm form.
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        /// <param name="sMachineNameToBeDeletedIncoming"></param>
        internal DeleteMachineYesNoForm(MainMenuForm mainMenuFormIncoming, string sMachineNameToBeDeletedIncoming)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Must be set before AddControlsAndCreateObjects, which reads mainMenuForm for window
            // settings, buttons and labels.
            mainMenuForm = mainMenuFormIncoming;

            //Remember this in instance variable, the rest of the operation relies on it!
            sMachineNameToBeDeleted = sMachineNameToBeDeletedIncoming;

            // Builds the screen only after sMachineNameToBeDeleted is set, because LabelSettings
            // draws that name.
            AddControlsAndCreateObjects();
        }



        /// <summary>
        /// Create all GUI controls, such as buttons, labels etc. Noticeably, PictureBoxButton class is used to facilitate
        /// buttons with picture and text label. Is called from the constructor
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                
                //Create yes and no buttons
                ButtonSettings();

                //Create all labels except for in all the yes and no buttons
                LabelSettings();
            }
            //In case the device runs out of heap memory, try to collect garbage
            catch (OutOfMemoryException oome)
            {
                // On out of memory the controls are released and the whole build is retried. The
                // retry has no limit, so memory that stays short repeats the cycle.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to " +
                    "collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" 
                    + GC.GetTotalMemory(false).ToString());
                																
                // Either button can still be null here if memory ran out before it was created,
                // and Dispose on null would then throw inside the handler.
                this.PictureBox_ZalriViaForm.Dispose();
                this.YesButton.Dispose();
                this.NoButton.Dispose();
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                oome.ToString();

                // On the retry, ButtonSettings finds the disposed buttons gone from Controls, so
                // it creates new ones and wires new handlers.
                AddControlsAndCreateObjects();
            }
        }





        public override void DisposeAndClose()
        {
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }


            if (this.YesButton != null)
            {
                this.YesButton.Dispose();
            }


            if (this.NoButton != null)
            {
                this.NoButton.Dispose();
            }




            // Handlers are unhooked so that a later Pressed event cannot reach a form that has
            // already been closed.
            if (YesButton != null) { YesButton.Pressed -= new EventHandler(YesButton_Pressed); }
            if (NoButton != null) { NoButton.Pressed -= new EventHandler(NoButton_Pressed); }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }


            if (this.YesButton != null)
            {
                this.YesButton.Dispose();
            }


            if (this.NoButton != null)
            {
                this.NoButton.Dispose();
            }





            // Closing must be the last step, after every control has been released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }








        /// <summary>
        /// Draws the mode of the current machine and the question whether to delete the machine
        /// </summary>
        private void LabelSettings()
        {
            //Text telling the mode of the current machine
            string sTrackingOrBladeAntennaEquipment = mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);

            this.Graphics_ZalriViaForm.DrawString(sTrackingOrBladeAntennaEquipment,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);



            //Text telling what to do
            string sMachineNameParsed = UsefulStringMethods.GetOnlyMachineNames(sMachineNameToBeDeleted);


            // Draws the parsed name only. sMachineNameToBeDeleted itself is left unchanged for the
            // deletion.
            this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.String_AreYouSureYouWantToDelete
                + " '" + sMachineNameParsed + "' ?",
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                80,
                mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }






        private void ButtonSettings()
        {
            //Yes
            if (this.Controls.Contains(YesButton))
            {
                this.YesButton.Visible = true;
                YesButton.BringToFront();
            }
            else
            {
                // Reached on first build and after an out-of-memory retry. The handler is attached
                // only here, so a button that is already present is never subscribed twice.
                YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
                YesButton.Pressed += new EventHandler(YesButton_Pressed);
            }

            //No
            if (this.Controls.Contains(NoButton))
            {
                this.NoButton.Visible = true;
                NoButton.BringToFront();
            }
            else
            {
                NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
                NoButton.Pressed += new EventHandler(NoButton_Pressed);
            }
        }





        void YesButton_Pressed(object sender, EventArgs e)
        {
            //Used later on to get another machine
            string sSomeOtherMachineToBeUsedAfterThis = "";


            //Delete everything associated with the machine
            //_______________________________________________________
            if (mainMenuForm.ex.GetCurrentExcavatorName == sMachineNameToBeDeleted)
            {
                //Read the names of all machines based on mode
                string[] sAllMachineNames = new string[0];
                // The replacement has to come from the list of the active mode, so that the new
                // current machine matches the mode passed to StoreCurrentExcavator. Modes not
                // listed here fall back to the excavator names.
                switch (mainMenuForm.gpsOrRegularModeEnum)
                {

                    #region Doser, Backhoe, Hydraulic Excavator, Wheel loader, Dredger
                    //_________________________________________

                    //
                    //Excavator
                    //
                    case GNSSMode.BackHoe2D:


                        mainMenuForm.ex.GetAllBackhoeNames(ref sAllMachineNames);
                        break;


                    //
                    //Wheel loader
                    //
                    case GNSSMode.WheelLoader:
                    case GNSSMode.DemoWheelLoader:

                        mainMenuForm.ex.GetAllWheelLoaderNames(ref sAllMachineNames);
                        break;



                    //
                    //Dredger
                    //
                    case GNSSMode.Dredger:
                    case GNSSMode.DemoDredger:

                        mainMenuForm.ex.GetAllDredgerNames(ref sAllMachineNames);
                        break;



                    //
                    //Harvester
                    //
                    case GNSSMode.Harvester:
                    case GNSSMode.DemoHarvester:

                    mainMenuForm.ex.GetAllHarvesterNames(ref sAllMachineNames);
                        break;


                    //
                    //Doser
                    //
                    case GNSSMode.DemoDoser:
                    case GNSSMode.Doser:
                    case GNSSMode.DoserWithAntennasOnRoof:
                    case GNSSMode.DoserWithAntennasOnRoofDemo:

                        mainMenuForm.ex.GetAllDoserNames(ref sAllMachineNames);
                        break;


                    //
                    //Drain Plow
                    //
                    case GNSSMode.DoserWithAntennasOnBackTool:
                    case GNSSMode.DoserWithAntennasOnBackToolDemo:
                    case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                    case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:

                        mainMenuForm.ex.GetAllDrainPlowNames(ref sAllMachineNames);
                        break;
                    #endregion



                    default:
                        mainMenuForm.ex.GetAllExcavatorNames(ref sAllMachineNames);
                        break;
                }


                //
                //Select another machine (that is not the same as the current one)
                //
                for (int counter = 0; counter < sAllMachineNames.Length; counter++)
                {
                    // Takes the first stored name that differs from the deleted one. If no other
                    // machine exists, the replacement stays the empty string.
                    if (sAllMachineNames[counter] != sMachineNameToBeDeleted)
                    {
                        sSomeOtherMachineToBeUsedAfterThis = sAllMachineNames[counter];
                        break;
                    }
                }


                //
                //Delete
                //
                mainMenuForm.ex.DeleteExcavator(sMachineNameToBeDeleted);


                //
                //Store the remaining machine that is not the same as the deleted as current machine
                //
                mainMenuForm.ex.StoreCurrentExcavator(sSomeOtherMachineToBeUsedAfterThis, mainMenuForm.gpsOrRegularModeEnum);
            }
            else
            {
                // Not the current machine, so only the deletion is needed.
                mainMenuForm.ex.DeleteExcavator(sMachineNameToBeDeleted);
            }






            //Show a new Machine Settings form
            MachineSettingsForm machineSettingsForm = new MachineSettingsForm(mainMenuForm);
            // A new settings form is shown so that its list no longer contains the deleted
            // machine.
            machineSettingsForm.Visible = true;
            machineSettingsForm.Activate();


            //Stop calibrating the currently active sensor being calibrated for this machine
            mainMenuForm.serialPortSupervisor.StopSensorCalibration();

            //Close this form
            DisposeAndClose();
        }






        void NoButton_Pressed(object sender, EventArgs e)
        {
            //Show the machine settings form
            MachineSettingsForm machineSettingsForm = new MachineSettingsForm(mainMenuForm);
            machineSettingsForm.Visible = true;
            machineSettingsForm.Activate();


            DisposeAndClose();
        }



        /// <summary>
        /// Must have since IDisposable interface must be implemented
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        #endregion

        /// <summary>
        /// Initilize component (the form itself the Compact Framework way) Equals maximize/minimize etc..
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DeleteMachineYesNoForm";
            this.Text = "DeleteMachineYesNoForm";

            this.ResumeLayout(false);
        }


    }
}
