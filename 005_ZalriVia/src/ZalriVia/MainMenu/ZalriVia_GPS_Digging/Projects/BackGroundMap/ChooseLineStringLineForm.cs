/*
 * Lets the user pick, from the line names in the project's current string-line layer, which line
 * to read against, and saves that choice to the project settings. AddControlsAndCreateObjects
 * reads the current layer index and collects each line's sOriginalName from
 * mainMenuForm.xmlMapInfo. It then fills the list box and preselects the stored line. Use writes
 * the selected name and passes control to a TellThingsHaveBeenChosenForm; Back returns either to
 * the digging screen or to EnterProjectForm. The bFromDiggingForm flag, which only the
 * two-argument constructor sets, chooses between these two routes in both handlers.
 */
using System;
using System.Windows.Forms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using ClassDefinitions;
using ZalriVia.GraphicClasses;
using ZalriVia.DrawingClasses;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap
{
    internal class ChooseLineStringLineForm : ZalriViaForm
    {
        /// <summary>
        /// Name of the line stored in the project settings when the form opened; each list entry is
        /// compared with it to choose the preselected row.
        /// </summary>
        private string sCurrent;
        private PictureBoxButton BackButton;
        private PictureBoxButton UseButton;
        /// <summary>
        /// Passed on unchanged to the EnterProjectForm that Use or Back builds when
        /// bFromDiggingForm is false; the two-argument constructor leaves it and toReturnTo at
        /// their defaults, and that route never reads them.
        /// </summary>
        private ToGoToWhenBackPushed toGoWhenBackPushed;
        private OneColumnListBox listBox;
        private ZalriViaProjectsValues.ToReturnTo toReturnTo;
        private string sProjectName;
        /// <summary>
        /// True only when the form is built through the two-argument constructor; then Use and Back
        /// lead back toward digging instead of EnterProjectForm.
        /// </summary>
        private bool bFromDiggingForm;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Project-menu route, with bFromDiggingForm left false. AddControlsAndCreateObjects runs
        /// last because it reads mainMenuForm and sProjectName.
        /// </summary>
        internal ChooseLineStringLineForm(MainMenuForm mainMenuFormIncoming,  string sProjectNameIncoming, ToGoToWhenBackPushed toGoWhenBackPushedIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
        {
            InitializeComponent();
            toGoWhenBackPushed = toGoWhenBackPushedIncoming;

           
            mainMenuForm = mainMenuFormIncoming;
            sProjectName = sProjectNameIncoming;

            toReturnTo = toReturnToIncoming;


            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Digging route: no navigation values are kept, because both handlers go back through
        /// mainMenuForm on this route.
        /// </summary>
        internal ChooseLineStringLineForm(MainMenuForm mainMenuFormIncoming,  string sProjectNameIncoming)
        {
            InitializeComponent();

           
            mainMenuForm = mainMenuFormIncoming;
            sProjectName = sProjectNameIncoming;
            bFromDiggingForm = true;

            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {

     
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            // The buttons are created and wired before the list is filled, because the empty-list
            // case further down hides UseButton.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            UseButton.Pressed += new EventHandler(UseButton_Pressed);



            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Project_ChooseLine, mainMenuForm.allTextStrings.BackGroundMap_NoBackGroundMap, mainMenuForm);

            int iLayer;

            // Index of the layer whose lines are offered; it is used directly to index
            // stringLineLayerArray, so it must lie within that array.
            iLayer = mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentLayer(sProjectName, mainMenuForm);



            // One entry per line in the layer, holding its sOriginalName; for example, lines named
            // A, B and C give {A, B, C}.
            string[] sLineToChooseFrom = new string[mainMenuForm.xmlMapInfo.stringLineLayerArray[iLayer].stringLinesInLayer.Length];
            for (int i = 0; i < sLineToChooseFrom.Length; i++)
            {
                sLineToChooseFrom[i] = mainMenuForm.xmlMapInfo.stringLineLayerArray[iLayer].stringLinesInLayer[i].sOriginalName;
            }

          
           
            // Every later step, including the preselection index and the hiding of UseButton,
            // works on the array returned here, so list indexes refer to this array and not to
            // stringLinesInLayer.
            sLineToChooseFrom = UsefulArrayMethods.RemoveItemsThatEqualsPrevious(sLineToChooseFrom);
            
            
        
            int iLineCurrent = 0;
            bool bLineSelected = false;
            sCurrent = mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentLineToReadAgainstStringLine(sProjectName, mainMenuForm.xmlMapInfo.stringLineLayerArray[iLayer]);
            if (sLineToChooseFrom.Length > 0)
            {

                // Adds each name and remembers the index of a name equal to sCurrent; if several
                // match, the last one wins. Example: {A, B, C} with sCurrent B gives iLineCurrent
                // 1.
                for (int i = 0; i < sLineToChooseFrom.Length; i++)
                {
                    listBox.AddItem(sLineToChooseFrom[i]);
                    if (sLineToChooseFrom[i] == sCurrent)
                    {
                        bLineSelected = true;
                        iLineCurrent = i;

                    }
                }
                // A match becomes both the highlighted row and ChosenItem; without a match, the
                // first row is only highlighted and ChosenItem is left as it is.
                if (bLineSelected == true)
                {

                    listBox.SelectedIndex = iLineCurrent;
                    listBox.ChosenItem = iLineCurrent;
                }
                else
                {
                    listBox.SelectedIndex = 0;
                }
            }
            else
            {
                // With no entries nothing has been added, so the list is drawn once explicitly.
                listBox.DrawListBox();
            }



            // Without any lines there is nothing to choose, so Use is hidden.
            if (sLineToChooseFrom.Length < 1)
            {
                UseButton.Visible = false;
            }


        }

        
        /// <summary>
        /// The form is disabled first. The choice is then recorded in ChosenItem and in the project
        /// settings before any navigation starts.
        /// </summary>
        void UseButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            listBox.ChosenItem = listBox.SelectedIndex;
            mainMenuForm.zalriViaProjectSettingsIO.WriteCurrentLineToReadAgainstStringLine(sProjectName, listBox.ItemName(listBox.SelectedIndex));


            if (bFromDiggingForm == true)
            {

               
                // Digging route: the confirmation form receives only this form and the main menu,
                // with no next form.
                new TellThingsHaveBeenChosenForm(this, mainMenuForm, listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose) {Visible=true }.Activate();
            }
               else
               {
                   // Project route: a new EnterProjectForm is built from the kept navigation
                   // values and handed to the confirmation form together with this form.
                   EnterProjectForm enterProjectForm = new EnterProjectForm(mainMenuForm, toGoWhenBackPushed, sProjectName,toReturnTo);


                   new TellThingsHaveBeenChosenForm(this,
                       enterProjectForm, mainMenuForm, listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
               }





        }
        void DetailsButton_Pressed(object sender, EventArgs e)
        { 
           
    
        }



        /// <summary>
        /// Leaves without saving, so the selection is not written. Both routes start the next
        /// screen first and then end in DisposeAndClose.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {

            if (bFromDiggingForm == true)
            {

                mainMenuForm.StartRightDiggingFrom(false);
            }
            else
            {
           

                EnterProjectForm enterProjectForm = new EnterProjectForm(mainMenuForm, toGoWhenBackPushed, sProjectName,toReturnTo);


                enterProjectForm.Visible = true;
                enterProjectForm.Activate();
            }

            DisposeAndClose();
        }


        /// <summary>
        /// Detaches the Pressed handlers before the buttons are disposed, then disposes the picture
        /// box, buttons and list box, and closes the form last. Removing a new EventHandler works
        /// because delegates with the same target and method compare equal.
        /// </summary>
        internal override void DisposeAndClose()
        {

            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (UseButton != null)
            {
                UseButton.Pressed -= new EventHandler(UseButton_Pressed);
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


            UseFulDisposeMethods.CloseAndDispose(this);
        }


        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AutoScaleDimensions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseLineStringLineForm";
            this.Text = "ChooseLineStringLineForm";
            this.ResumeLayout(false);

        }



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
    }
}
