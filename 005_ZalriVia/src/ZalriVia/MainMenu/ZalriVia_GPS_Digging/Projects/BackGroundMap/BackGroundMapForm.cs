/*
 * Lists the background maps stored for one project and lets the user mark one as the project's
 * current map, or move on to edit, delete or create a map. The constructor stores the project
 * context and then builds everything in AddControlsAndCreateObjects, which reads the map names and
 * the current map from the project settings store. sCurrent holds the current map name and is
 * shared by setup, the selection handler and the Use handler. Each navigation handler opens the
 * next form first and then disposes and closes this one.
 */
using System;
using System.Windows.Forms;
using CalriLio;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;


namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap
{
    class BackGroundMapForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Name of the map stored as current for the project; it is read during setup, compared on
        /// every selection change, and rewritten and stored back by the Use button.
        /// </summary>
        string sCurrent;
        PictureBoxButton BackButton;
        PictureBoxButton DeleteButton;
        PictureBoxButton NewButton;
        PictureBoxButton EditButton;
        PictureBoxButton UseButton;
        /// <summary>
        /// Apart from being passed unchanged to the forms opened by Delete, New and Back, this and
        /// toReturnTo are not read here; Edit passes fixed targets instead.
        /// </summary>
        ToGoToWhenBackPushed toGoWhenBackPushed;
        OneColumnListBox listBox;

        ZalriViaProjectsValues.ToReturnTo toReturnTo;

        /// <summary>
        /// Project whose maps are listed and used for every read and store in the settings store;
        /// the digging-mode checks in setup read the store's CurrentProject instead.
        /// </summary>
        string sProjectName;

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
            this.Name = "BackGroundMapForm";
            this.Text = "BackGroundMapForm";
            this.ResumeLayout(false);
        }


        internal BackGroundMapForm(
            MainMenuForm mainMenuFormIncoming, 
            string sProjectNameIncoming, 
            ToGoToWhenBackPushed toGoWhenBackPushedIncoming, 
            ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
        {
            InitializeComponent();
            toGoWhenBackPushed = toGoWhenBackPushedIncoming;
            mainMenuForm = mainMenuFormIncoming;
            sProjectName = sProjectNameIncoming;
            toReturnTo = toReturnToIncoming;
            // Runs last because it reads mainMenuForm and sProjectName, which are set only by the
            // assignments above.
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            DeleteButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
            DeleteButton.Pressed += new EventHandler(DeleteButton_Pressed);

            NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
            NewButton.Pressed += new EventHandler(NewButton_Pressed);

            EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            EditButton.Pressed += new EventHandler(EditButton_Pressed);

            UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            UseButton.Pressed += new EventHandler(UseButton_Pressed);


            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.BackGroundMap_BackGroundMapFiles, mainMenuForm.allTextStrings.BackGroundMap_NoBackGroundMap,
                mainMenuForm);

            // These are the names as stored, before any trimming, and they are the ones compared
            // against sCurrent below.
            string[] BackGroundMapNames = mainMenuForm.zalriViaProjectSettingsIO.ReadAllBackGroundMapNames(sProjectName);

            int indexToCurrentTryOne = 0;
            sCurrent = mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentBackGroundMap(sProjectName);
            bool BackGroundMapCurrentFound = false;

            // With no maps, the list only draws its empty-state text, and the item buttons are
            // hidden further down.
            if (BackGroundMapNames.Length > 0)
            {
                // Sorting in place before both loops keeps each index in BackGroundMapNames equal
                // to the list-box position of the same map, which the selection code below relies
                // on.
                Array.Sort(BackGroundMapNames);
                string[] sBackGroundMapNamesHere = new string[BackGroundMapNames.Length];

                for (int iTryOne = 0; iTryOne < BackGroundMapNames.Length; iTryOne++)
                {
                    // Only the displayed text is trimmed; the untrimmed array stays in use for
                    // matching sCurrent.
                    sBackGroundMapNamesHere[iTryOne] = BackGroundMapNames[iTryOne].TrimEndFromRemove("33Pippen");
                }

                listBox.AddItems(sBackGroundMapNamesHere);

                // Finds the current map. Example: names read as "b","a" are sorted to "a","b"; if
                // sCurrent is "b", index 1 is selected and marked as chosen, and the Use button
                // gets its crossed image and do-not-use text.
                for (int iTryOne = 0; iTryOne < BackGroundMapNames.Length; iTryOne++)
                {
                    if (BackGroundMapNames[iTryOne] == sCurrent)
                    {
                        BackGroundMapCurrentFound = true;
                        indexToCurrentTryOne = iTryOne;
                        UseButton.Image = mainMenuForm.gmc.graphBitmapMet.GetPictureWithCross(PNGImageNamed.check_128x128());
                        UseButton.ChangeText(mainMenuForm.allTextStrings.Navigation_DoNotUSe);
                    }
                }

                if (BackGroundMapCurrentFound)
                {
                    listBox.SelectedIndex = indexToCurrentTryOne;
                    listBox.ChosenItem = indexToCurrentTryOne;
                }
                else
                {
                    // No stored name matched, so the first entry is selected, no item is marked as
                    // chosen, and the Use button is left as created.
                    listBox.SelectedIndex = 0;
                }

            }
            else
                listBox.DrawListBox();


            // Edit, Use and Delete act on the selected item, so they are hidden when the list is
            // empty; New stays visible so a first map can be made.
            if (BackGroundMapNames.Length < 1)
            {
                EditButton.Visible = false;
                UseButton.Visible = false;
                DeleteButton.Visible = false;
            }

            // In the string-lines digging mode only Use is hidden, so no map can be set as current
            // from here.
            if (mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject) == DiggingModes_ZalriViaGPS.Land_XML_StringLines)
            {
                UseButton.Visible = false;
            }

            // In the two line-and-points modes, Use, Delete and New are all hidden, leaving Back
            // and, if maps exist, Edit.
            switch (mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject))
            {
                case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:
                    UseButton.Visible = false;
                    DeleteButton.Visible = false;
                    NewButton.Visible = false;
                   
                    break;
               
                default:
                    break;
            }


            

            // Subscribed only after the initial selection is set, so the selection made during
            // setup is not handled here; the loop above already set the Use button for that case.
            listBox.SelectedIndexChanged += 
                listBox_SelectedIndexChanged;


        }

        /// <summary>
        /// Keeps the Use button in step with the selection: if the selected item's list name equals
        /// sCurrent, it offers to stop using it; otherwise it offers to use it.
        /// </summary>
        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox.ItemName(listBox.SelectedIndex) == sCurrent)
            {
                UseButton.Image = mainMenuForm.gmc.graphBitmapMet.GetPictureWithCross(PNGImageNamed.check_128x128());
                UseButton.ChangeText(mainMenuForm.allTextStrings.Navigation_DoNotUSe);
            }
            else
            {
                UseButton.Image = PNGImageNamed.check_128x128();
                UseButton.ChangeText(mainMenuForm.allTextStrings.Navigation_Use);
            }
        }



        /// <summary>
        /// Reads the stored settings for the selected map and opens the matching form: maps with
        /// height information go to EnterBackGroundMapForm, and others go to
        /// ImportedFileSettingsForm. Both forms receive fixed return targets rather than this
        /// form's stored ones.
        /// </summary>
        private void EditButton_Pressed(object sender, EventArgs e)
        {
            ZalriViaBackGroundMapStruct zalriViaBackGroundMapStruct = mainMenuForm.zalriViaProjectSettingsIO.ReadBackGroundMapStruct(sProjectName, listBox.ItemName(listBox.SelectedIndex), mainMenuForm, true);

            if (zalriViaBackGroundMapStruct.bHeightInformationPresent)
            {
                new EnterBackGroundMapForm(mainMenuForm,
                    ToGoToWhenBackPushed.DiggingWindow,
                    sProjectName,
                    listBox.ItemName(listBox.SelectedIndex),
                    ZalriViaProjectsValues.ToReturnTo.EnterProject,
                    zalriViaBackGroundMapStruct,
                    0 //Set to zero
                    )
                { Visible = true }.Activate();
            }
            else
            {
                new ImportedFileSettingsForm(mainMenuForm,
                      ToGoToWhenBackPushed.DiggingWindow,
                      sProjectName,
                      listBox.ItemName(listBox.SelectedIndex),
                      ZalriViaProjectsValues.ToReturnTo.EnterProject,
                      zalriViaBackGroundMapStruct,
                      0 //Set to zero
                      )
                { Visible = true }.Activate();
            }

            DisposeAndClose();
        }

        /// <summary>
        /// Toggles the selected map as the project's current map, stores the result and shows a
        /// confirmation form. The form is disabled here, and this method does not enable it again.
        /// </summary>
        private void UseButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            if (listBox.ItemName(listBox.SelectedIndex) == sCurrent)
            {
                // A fixed string replaces the name, so the selected item no longer equals
                // sCurrent. That string is what gets stored, and ChosenItem -1 clears the mark in
                // the list.
                sCurrent = "Hei_do_not_112_d";
                mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentBackGroundMap(sProjectName, sCurrent, mainMenuForm);
                listBox.ChosenItem = -1;
                new TellThingsHaveBeenChosenForm(this, mainMenuForm, listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_NotChoosen)
                { Visible = true }.Activate();
            }
            else
            {
                // sCurrent is updated before storing, so a later selection change or press
                // compares against the new choice.
                sCurrent = listBox.ItemName(listBox.SelectedIndex);
                listBox.ChosenItem = listBox.SelectedIndex;
                mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentBackGroundMap(sProjectName, listBox.ItemName(listBox.SelectedIndex), mainMenuForm);
                new TellThingsHaveBeenChosenForm(this, mainMenuForm, listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose)
                { Visible = true }.Activate();
            }

        }


        private void DeleteButton_Pressed(object sender, EventArgs e)
        {
            // The yes/no form receives the project, the selected map name and both stored return
            // targets; this form closes once that form is open.
            new DeleteBackGroundMapYesNoForm(mainMenuForm, sProjectName, listBox.ItemName(listBox.SelectedIndex), toReturnTo, toGoWhenBackPushed) { Visible = true }.Activate();
            DisposeAndClose();
        }


        private void NewButton_Pressed(object sender, EventArgs e)
        {
            new MakeInZalriViaOrImportBackGroundInfoForm(mainMenuForm, sProjectName, toGoWhenBackPushed, toReturnTo)
            { Visible = true }.Activate();
            DisposeAndClose();
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each time Back is pressed, whether or not anything changed, this sets the main menu's
        /// changed flag and calls InstanciateZalriViaMapStruct, then returns to the project form.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.bChangesMadeToBackGroundMap = true;
            mainMenuForm.InstanciateZalriViaMapStruct();
            new EnterProjectForm(mainMenuForm, toGoWhenBackPushed, sProjectName, toReturnTo) { Visible = true }.Activate();
            DisposeAndClose();
        }
                 

        /// <summary>
        /// Detaches the button handlers, disposes the picture box, the buttons and the list, and
        /// only then closes and disposes the form itself; each step is skipped for anything still
        /// null.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (DeleteButton != null) DeleteButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            if (NewButton != null) NewButton.Pressed -= new EventHandler(NewButton_Pressed);
            if (EditButton != null) EditButton.Pressed -= new EventHandler(EditButton_Pressed);
            if (UseButton != null) UseButton.Pressed -= new EventHandler(UseButton_Pressed);

            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (DeleteButton != null) DeleteButton.Dispose();
            if (NewButton != null) NewButton.Dispose();
            if (EditButton != null) EditButton.Dispose();
            if (UseButton != null) UseButton.Dispose();
            if (listBox != null) listBox.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
