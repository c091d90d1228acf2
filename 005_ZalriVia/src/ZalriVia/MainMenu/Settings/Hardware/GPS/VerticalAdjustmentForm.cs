/*
 * Two GPS settings screens are defined here. VerticalAdjustmentForm lists the stored vertical
 * adjustment names, sorted and headed by a "none" entry, and preselects the one stored as current.
 * From that list the user can use, edit, delete or create an entry. Using an entry writes its name
 * into mainMenuForm.gpsInformation.positionSystemStruct, saves it through mainMenuForm.ex and
 * shows a confirmation while this form stays open; every other action opens the next screen and
 * then closes this one through DisposeAndClose. HorizontalAdjustmentNameForm reads a new
 * horizontal adjustment name from an on-screen keyboard, rejects empty or already used names, and
 * passes the name on to HorizontalAdjustmentValuesForm.
 */
using Microsoft.WindowsCE.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;
using IxraVoCE;
using ZalriVia;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.VerticalAdjustment;
using ClassDefinitionsCE;
using HardwareMethods;
using ZalriViaIOMethodsCE;
using System.ComponentModel;
using ZalriViaDataBaseMethodsCE;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    /// <summary>
    /// Screen for choosing the active vertical adjustment; index 0 of its list always means "no
    /// adjustment" whenever any names exist.
    /// </summary>
    class VerticalAdjustmentForm : ZalriViaForm
    {
        #region Variables

        /// <summary>
        /// Name read from storage while the form is built; it is compared with each list entry to
        /// decide which entry starts selected.
        /// </summary>
        string sCurrent;

        private PictureBoxButton BackButton, DeleteButton, NewButton, UseButton, DetailsButton;
        private OneColumnListBox listBox;
        private IContainer components; 
        #endregion Variables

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
            // 
            // VerticalAdjustmentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "VerticalAdjustmentForm";
            this.Text = "VerticalAdjustmentForm";
            this.ResumeLayout(false);

        }

        internal VerticalAdjustmentForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            // mainMenuForm must be assigned before AddControlsAndCreateObjects runs, because that
            // method reads it on almost every line.
            this.mainMenuForm = mainMenuFormIncoming;

            AddControlsAndCreateObjects();
        }

        #region AddControlsAndCreateObjectss
        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings((ZalriViaForm)this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            // Backbutton
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            // delete button
            DeleteButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
            DeleteButton.Pressed += new EventHandler(DeleteButton_Pressed);

            // new button
            NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
            NewButton.Pressed += new EventHandler(NewButton_Pressed);

            // use button
            UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            UseButton.Pressed += new EventHandler(UseButton_Pressed);

            // details button
            DetailsButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm,this);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);

            // list box
            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_VerticalAdjustment, mainMenuForm.allTextStrings.Project_NoProjectFound,mainMenuForm);

            // The names are sorted before they are listed, so the list order does not depend on
            // the order in which they are stored.
            string[] names = mainMenuForm.ex.GetAllVerticalAdjustmentNames();
            int iSelected = 0;
            Boolean logBchecked = false;
            sCurrent = mainMenuForm.ex.ReadCurrentVerticalAdjustment();

            // With names present, the "none" entry takes index 0 and every name moves down by one:
            // stored {"B","A"} becomes [None, A, B], so a current name "B" gives iSelected = 2.
            if (names.Length > 0)
            {
                listBox.AddItem(mainMenuForm.allTextStrings.Project_None); // in case you dont want to use a project
                Array.Sort(names);
                for (int i = 0; i < names.Length; i++)
                {
                    listBox.AddItem(names[i]);
                }

                // The scan covers index 0 too, so a stored current value equal to the "none" text
                // selects that entry; if the same name appears twice, the last match wins.
                for (int i = 0; i < listBox.NumberOfItems; i++)
                {
                    if (listBox.ItemName(i) == sCurrent)
                    {
                        logBchecked = true;
                        iSelected = i;
                    }
                }
                if (logBchecked)
                {
                    listBox.SelectedIndex = iSelected;
                    listBox.ChosenItem = iSelected;
                }
                else
                {
                    // When the stored name is not in the list, the "none" entry is selected.
                    listBox.ChosenItem = 0;
                    listBox.SelectedIndex = 0;
                }

                // The handler is attached after the first selection is made and then run once for
                // it, so the buttons match the initial selection.
                listBox.SelectedIndexChanged += new EventHandler(listBox_SelectedIndexChanged);
                listBox_SelectedIndexChanged(listBox, EventArgs.Empty);
            }
            else
                listBox.DrawListBox();

            // With no stored names, only the empty-list message is drawn, and Use, Details and
            // Delete are hidden because there is nothing to act on.
            if (names.Length < 1)
            {
                UseButton.Visible = false;
                DetailsButton.Visible = false;
                DeleteButton.Visible = false;
            }
        }

        /// <summary>
        /// Index 0 is the "none" entry, which can be used but not edited or deleted, so Details and
        /// Delete are shown only for real names.
        /// </summary>
        void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox.SelectedIndex == 0)
            {
                DetailsButton.Visible = false;
                DeleteButton.Visible = false;
            }
            else
            {
                DetailsButton.Visible = true;
                DeleteButton.Visible = true;
            }
        }
        #endregion AddControlsAndCreateObjectss

        #region DisposeAndClose

        void DetailsButton_Pressed(Object o, EventArgs e)
        {
            // The selected name is passed on, so the edit screen opens on that entry before this
            // form closes.
            EnterVerticalAdjustmentForm EnterVerticalAdjustmentForm = new EnterVerticalAdjustmentForm(mainMenuForm, listBox.ItemName(listBox.SelectedIndex));
            EnterVerticalAdjustmentForm.Visible = true;
            EnterVerticalAdjustmentForm.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// The form is disabled and is not closed here, because the confirmation screen receives
        /// this form.
        /// </summary>
        void UseButton_Pressed(Object o, EventArgs e)
        {
            Enabled = false;
            listBox.ChosenItem = listBox.SelectedIndex;

            // Choosing the shown "none" text stores the literal "sNone" rather than the translated
            // text.
            if (mainMenuForm.allTextStrings.Project_None == listBox.ItemName(listBox.SelectedIndex))
            {
                mainMenuForm.gpsInformation.positionSystemStruct.VerticalAdjustmentName = "sNone";
            }
            else
            {
                mainMenuForm.gpsInformation.positionSystemStruct.VerticalAdjustmentName = listBox.ItemName(listBox.SelectedIndex);
            }
            // The struct is passed by reference, so this call may update it; the next line saves
            // the struct after that update, which is why the two calls keep this order.
            mainMenuForm.ex.StoreCurrentVerticalAdjustment(mainMenuForm.gpsInformation.positionSystemStruct.VerticalAdjustmentName, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
            mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);

            TellThingsHaveBeenChosenForm tellBlaBlaIsUsedForm = new TellThingsHaveBeenChosenForm((ZalriViaForm)this, mainMenuForm, listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose);
            tellBlaBlaIsUsedForm.Visible = true;
            tellBlaBlaIsUsedForm.Activate();
        }

        void DeleteButton_Pressed(Object o, EventArgs e)
        {
            DeleteVerticalAdjustmentYesNoForm deleteVerticalAdjustmentYesNoForm = new DeleteVerticalAdjustmentYesNoForm(mainMenuForm, listBox.ItemName(listBox.SelectedIndex));
            deleteVerticalAdjustmentYesNoForm.Visible = true;
            deleteVerticalAdjustmentYesNoForm.Activate();
            DisposeAndClose();
        }

        void NewButton_Pressed(Object o, EventArgs e)
        {
            VerticalAdjustmentNameForm verticalAdjustmentNameForm = new VerticalAdjustmentNameForm(mainMenuForm);
            verticalAdjustmentNameForm.Visible = true;
            verticalAdjustmentNameForm.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Back reloads the stored current name into the struct, which discards any selection that
        /// was not used, and saves the position system again before the screen is left.
        /// </summary>
        void BackButton_Pressed(Object o, EventArgs e)
        {
            mainMenuForm.gpsInformation.positionSystemStruct.VerticalAdjustmentName = mainMenuForm.ex.ReadCurrentVerticalAdjustment();
            mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);

            LocalisationForm form = new LocalisationForm(mainMenuForm, 4);
            // Any exception from showing the localisation screen is ignored, so this form still
            // closes.
            try
            {
                form.Visible = true;
                form.Activate();
            }
            catch { }

            DisposeAndClose();
        }

        /// <summary>
        /// Detaches the button handlers, disposes the background picture, the buttons and the list,
        /// and then closes the form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null)
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);

            if (DeleteButton != null)
                DeleteButton.Pressed -= new System.EventHandler(DetailsButton_Pressed);

            if (NewButton != null)
                NewButton.Pressed -= new System.EventHandler(NewButton_Pressed);

            if (UseButton != null)
                UseButton.Pressed -= new System.EventHandler(UseButton_Pressed);

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            if (BackButton != null)
                BackButton.Dispose();

            if (DeleteButton != null)
                DeleteButton.Dispose();

            if (NewButton != null)
                NewButton.Dispose();

            if (UseButton != null)
                UseButton.Dispose();

            if (listBox != null)
                listBox.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion DisposeAndClose
    }
}

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    /// <summary>
    /// First step of creating a horizontal adjustment: the user enters a name that must be
    /// non-empty and not already in use.
    /// </summary>
    class HorizontalAdjustmentNameForm : ZalriViaForm
    {
        #region Variables

        private PictureBoxButton BackButton, NextButton;
        private KeyBoard keyBoard;
        private System.ComponentModel.IContainer components; 
        #endregion Variables

        internal HorizontalAdjustmentNameForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        #region AddControlsAndCreateObjectss

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings((ZalriViaForm)this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            // The keyboard's Text holds the name the user types; NextButton_Pressed checks it.
            keyBoard = new KeyBoard((ZalriViaForm)this, mainMenuForm.allTextStrings.String_Name, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);

            // back button
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, (ZalriViaForm)this);
            BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            // next button
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
        }
        #endregion AddControlsAndCreateObjectss

        #region Button & ListBox Events

        /// <summary>
        /// The form is disabled at once so that a second press cannot start the check again. It is
        /// enabled again only when the text is empty.
        /// </summary>
        void NextButton_Pressed(Object o, System.EventArgs e)
        {
            Enabled = false;
            if (keyBoard.Text != "")
            {
                string[] allNames;

                allNames = mainMenuForm.ex.GetAllHorizontalAdjustmentNames();
                bool nameExists = false;
                // The comparison is an exact, case-sensitive string match, so "Site" and "site"
                // count as different names.
                for (int i = 0; i < allNames.Length; i++)
                {
                    if (keyBoard.Text == allNames[i])
                    {
                        nameExists = true;
                        break;
                    }
                }

                if (nameExists)
                {
                    // When the name is taken, the error screen is shown and this form stays open,
                    // but it is not enabled again here.
                    GeneralErrorForm nameAlreadyExistsForm = new GeneralErrorForm(this, ErrorState.ProjectNameAlreadyExists);
                    nameAlreadyExistsForm.Visible = true;
                    nameAlreadyExistsForm.Activate();
                }
                else
                {
                    // The new entry starts from a fresh HorizontalAdjustmentParameters with
                    // OriginNorth as the first value to set, and carries the typed name.
                    HorizontalAdjustmentValuesForm horizontalAdjustmentValuesForm = new HorizontalAdjustmentValuesForm(mainMenuForm, new HorizontalAdjustmentParameters(), true, HorizontalAdjustmentValuesForm.ValueToSet.OriginNorth, keyBoard.Text);
                    horizontalAdjustmentValuesForm.Visible = true;
                    horizontalAdjustmentValuesForm.Activate();
                    DisposeAndClose();
                }
            }
            else
                Enabled = true;
        }

        void BackButton_Pressed(Object o, EventArgs e)
        {
            // Back returns to the list of horizontal adjustments without saving anything.
            HorizontalAdjustmentForm horizontalAdjustmentForm = new HorizontalAdjustmentForm(mainMenuForm);
            horizontalAdjustmentForm.Visible = true;
            horizontalAdjustmentForm.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Detaches both handlers, disposes the buttons and the keyboard, and then closes the form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null)
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);

            if (NextButton != null)
                NextButton.Pressed -= new System.EventHandler(NextButton_Pressed);

            if (BackButton != null)
                BackButton.Dispose();

            if (NextButton != null)
                NextButton.Dispose();

            if (keyBoard != null)
                keyBoard.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion Button & ListBox Events
        #region Dispose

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
            // 
            // ChooseTypeOfZalriViaWorkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);

        }
        #endregion Dispose
    }
}
