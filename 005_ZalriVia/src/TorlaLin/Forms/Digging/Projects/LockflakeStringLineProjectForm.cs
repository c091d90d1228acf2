/*
 * Lets the user pick which string line of the project's current layer is flake-locked, and saves
 * that choice. AddControlsAndCreateObjects builds the list from a leading 'none' entry followed by
 * the original names of the non-center-line string lines in the layer read from the project
 * settings, then preselects the saved name. The Use button writes the selected name back to the
 * project settings and moves on to EnterProjectForm through a confirmation form. Back returns to
 * EnterProjectForm without saving anything. Both handlers depend on fields the constructor fills,
 * so those must be set before the controls are built.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using System.Collections;
using TorlaLin.Controls;
using static TorlaLin.HelpClasses.ZalriViaProjectsValues;

using TorlaLin.DrawingClasses.GraphicClasses;
using ZalriVia.Business.Entities;
using ZalriVia;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;


namespace TorlaLin.Forms.Digging.Projects
{
    public class LockflakeStringLineProjectForm : ZalriViaForm
    {

        #region Variables

        //Buttons
        private PictureBoxButton BackButton;
        private PictureBoxButton UseButton;
        /// <summary>
        /// Name of the flake-locked string line read from the project settings; it is compared by
        /// exact string equality with each list entry to find the row to preselect.
        /// </summary>
        private string sCurrent;
        /// <summary>
        /// Passed unchanged, together with toReturnTo, to every EnterProjectForm this form creates,
        /// so the next form keeps the same back navigation.
        /// </summary>
        private ToGoToWhenBackPushed toGoWhenBackPushed;
        private OneColumnListBox listBox;
        private ToReturnTo toReturnTo;
        /// <summary>
        /// Key used for every project-settings read and write on this form, and passed on to
        /// EnterProjectForm.
        /// </summary>
        private string sProjectName;
        #endregion

        #region Constructors and destructors
        /// <summary>
        /// The fields are assigned before AddControlsAndCreateObjects runs because that method
        /// dereferences mainMenuForm and reads the settings stored under sProjectName.
        /// </summary>
        public LockflakeStringLineProjectForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, ToGoToWhenBackPushed toGoWhenBackPushedIncoming, ToReturnTo toReturnToIncoming)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            toGoWhenBackPushed = toGoWhenBackPushedIncoming;
            mainMenuForm = mainMenuFormIncoming;
            sProjectName = sProjectNameIncoming;
            toReturnTo = toReturnToIncoming;
            AddControlsAndCreateObjects();

        }


        #endregion


        #region Other methods
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);


            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(this.BackButton_Pressed);


            UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            UseButton.Pressed += new EventHandler(this.UseButton_Pressed);


            string[] stringLineNamesInBackGroundMap = new string[0];

            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Project_LockFlake, mainMenuForm.allTextStrings.BackGroundMap_NoBackGroundMap, mainMenuForm);


            // Used directly as an index into xmlMapInfo.stringLineLayerArray below, so the stored
            // value must name an existing layer.
            int iCurrentlyChosenStringLineLayer = mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentLayer(sProjectName, mainMenuForm);


            stringLineNamesInBackGroundMap = new string[0];

            // The 'none' text is added to the empty list first, so it sits at index 0, which is
            // also the row chosen when the saved name is not found.
            ArrayList stringLineNameArray = new ArrayList(stringLineNamesInBackGroundMap);
            //lockflake is an option
            stringLineNameArray.Add(mainMenuForm.allTextStrings.Project_None);



            //This names the list of string lines that have been copied into the project

            for (int counter = 0; counter < mainMenuForm.xmlMapInfo.stringLineLayerArray[iCurrentlyChosenStringLineLayer].stringLinesInLayer.Length; counter++)
            {
                // Center lines are skipped, so only the layer's other string lines can be chosen;
                // each one is listed by its sOriginalName.
                if (!mainMenuForm.xmlMapInfo.stringLineLayerArray[iCurrentlyChosenStringLineLayer].stringLinesInLayer[counter].bCenterLine)
                {
                    stringLineNameArray.Add(mainMenuForm.xmlMapInfo.stringLineLayerArray[iCurrentlyChosenStringLineLayer].stringLinesInLayer[counter].sOriginalName);
                }
            }


            // ToArray(typeof(string)) turns the ArrayList into a typed string array, and the
            // helper's result then replaces it; both the rows shown and the index matching below
            // use this final array.
            stringLineNamesInBackGroundMap = (string[])stringLineNameArray.ToArray(typeof(string));
            stringLineNamesInBackGroundMap = UsefulArrayMethods.RemoveItemsThatEqualsPrevious(stringLineNamesInBackGroundMap);


            int chosenStringLineLayer = 0;
            bool HasFoundMapName = false;


            sCurrent = mainMenuForm.zalriViaProjectSettingsIO.ReadFlakeLockedStringLine(sProjectName, mainMenuForm);

            if (stringLineNamesInBackGroundMap.Length != 0)
            {
                for (int counter = 0; counter < stringLineNamesInBackGroundMap.Length; counter++)
                {
                    listBox.AddItem(stringLineNamesInBackGroundMap[counter]);
                    // Every entry is checked, so if a name occurs more than once the last match
                    // decides the row. Example: entries [none, L1, L2] with saved name L2 give
                    // chosenStringLineLayer 2.
                    if (stringLineNamesInBackGroundMap[counter] == sCurrent)
                    {
                        HasFoundMapName = true;
                        chosenStringLineLayer = counter;
                    }
                }

                // SelectedIndex and ChosenItem are always set to the same index, and row 0 is used
                // when the saved name is missing.
                if (HasFoundMapName)
                {
                    listBox.SelectedIndex = chosenStringLineLayer;
                    listBox.ChosenItem = chosenStringLineLayer;

                }
                else
                {
                    listBox.SelectedIndex = 0;
                    listBox.ChosenItem = 0;
                }

            }
            else
            {
                // With no entries, only the empty list is drawn.
                listBox.DrawListBox();
            }


            //if only none
            if (stringLineNamesInBackGroundMap.Length < 1)
            {
                // The Use handler reads the selected row's name, so the button is hidden when
                // there is no row to read.
                UseButton.Visible = false;
            }
            listBox.SelectedIndexChanged += new EventHandler(listBox_SelectedIndexChanged);
        }

        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }


        #endregion




        #region Events

        private void UseButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled first so it takes no further input while the confirmation form
            // takes over; this handler does not close the form itself.
            this.Enabled = false;

            listBox.ChosenItem = listBox.SelectedIndex;

            // Saves the selected row's name as the list shows it, so picking row 0 stores the
            // 'none' text in the same way as a string line name.
            mainMenuForm.zalriViaProjectSettingsIO.WriteFlakeLockedStringLine(sProjectName, listBox.ItemName(listBox.SelectedIndex));
            EnterProjectForm enterProjectForm = new EnterProjectForm(mainMenuForm, toGoWhenBackPushed, sProjectName, toReturnTo);

            // The confirmation form receives this form, the EnterProjectForm built above, the
            // chosen name and the 'choose' text.
            new TellThingsHaveBeenChosenForm(this, enterProjectForm, mainMenuForm, listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {

        }


        private void BackButton_Pressed(object sender, EventArgs e)
        {

            // Back discards the selection: nothing is written to the settings, and a new
            // EnterProjectForm is shown before this form is disposed.
            EnterProjectForm enterProjectForm = new EnterProjectForm(mainMenuForm, toGoWhenBackPushed, sProjectName, toReturnTo);

            enterProjectForm.Visible = true;
            enterProjectForm.Activate();
            this.DisposeAndClose();

        }

        #endregion


        #region Dispose

        /// <summary>
        /// Clean up all used resources and events / handlers
        /// </summary>
        public override void DisposeAndClose()
        {


            // Handlers are removed using new delegate instances, which works because delegate
            // removal matches on target and method rather than on the instance.
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (UseButton != null)
            {
                UseButton.Pressed -= new EventHandler(this.UseButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (UseButton != null)
            {
                UseButton.Dispose();
            }


            if (listBox != null)
            {
                listBox.Dispose();
            }

            // CloseAndDispose runs last, after every control this form owns has been released.
            UseFulDisposeMethods.CloseAndDispose(this);


        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }

        #endregion


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "LockflakeStringLineProjectForm";
            this.Text = "LockflakeStringLineProjectForm";
            this.ResumeLayout(false);

        }
        #endregion

    }
}
