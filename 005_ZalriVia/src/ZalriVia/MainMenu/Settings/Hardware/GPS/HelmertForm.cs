/*
 * Lists the stored Helmert entries under a leading "none" row, lets the user apply one, and opens
 * screens to view, create or delete entries. The constructor builds the controls, reads the names
 * and the current choice through mainMenuForm.ex, and preselects the row whose text equals the
 * stored current name. Use writes the chosen name into the position-system struct shared on
 * mainMenuForm and stores it. Back reloads the stored name into that struct and writes the struct
 * back. Every screen change opens the new form first; Delete, New and Back then call
 * DisposeAndClose, which detaches the handlers and disposes the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using ZalriVia.Business.Kinematics;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.Forms.Settings.Hardware.HelmertSettings;
using TorlaLin.Forms.Settings.Hardware.HelmertSettings.NewHelmert;
namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{


    class HelmertForm : ZalriViaForm
    {


        /// <summary>
        /// Name read from storage at construction; each list row's text is compared with it exactly
        /// to find the row to preselect.
        /// </summary>
        string sCurrent;

        PictureBoxButton BackButton;
        PictureBoxButton DeleteButton;
        PictureBoxButton NewButton;
        PictureBoxButton UseButton;
        PictureBoxButton DetailsButton;

        /// <summary>
        /// When any names exist, row 0 is the "none" text and rows 1..n are the sorted names, so a
        /// row index is one more than the index in the sorted array.
        /// </summary>
        OneColumnListBox listBox;




        private System.ComponentModel.IContainer components;


        /// <summary>
        /// mainMenuForm must be assigned before AddControlsAndCreateObjects runs, because every
        /// control factory and storage call goes through it.
        /// </summary>
        internal HelmertForm ( MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
           
            this.mainMenuForm = mainMenuFormIncoming;
           

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
           
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(

mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
     this.Graphics_ZalriViaForm, mainMenuForm);


            // Each button comes from a shared factory on mainMenuForm and is wired to its handler
            // here; DisposeAndClose detaches the handlers before disposing the buttons.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            DeleteButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
            DeleteButton.Pressed += new EventHandler(DeleteButton_Pressed);

            NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
            NewButton.Pressed += new EventHandler(NewButton_Pressed);

            UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            UseButton.Pressed += new EventHandler(UseButton_Pressed);

            DetailsButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);




            // The third argument is the text the list shows when it holds no items.
            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Helmert_LocalTransformation, mainMenuForm.allTextStrings.Project_NoProjectFound, mainMenuForm);

            string[] helmerts = mainMenuForm.ex.GetAllHelmertNames();

            int iChoosen = 0;
            bool bChoosen = false;


          

            sCurrent = mainMenuForm.ex.ReadCurrentHelmert();





            // With at least one stored name, the list gets the "none" row plus the names. With
            // none, it is only drawn empty and the action buttons are hidden further down.
            if (helmerts.Length > 0)
            {

                listBox.AddItem(mainMenuForm.allTextStrings.Project_None);
                // Sorting only sets the display order; the current entry is found by text, not by
                // position.
                Array.Sort(helmerts);

            

                for (int han = 0; han < helmerts.Length; han++)
                {

                    listBox.AddItem(helmerts[han]);

                  

                }

                // All rows are scanned, "none" included, and a later match overwrites an earlier
                // one. Example: stored "B" with rows [none, A, B, C] gives iChoosen = 2.
                for (int han = 0; han < listBox.NumberOfItems; han++)
                {


                    if (listBox.ItemName(han) == this.sCurrent)
                    {
                        bChoosen = true;
                        iChoosen = han;
                    }
                }

                if (bChoosen)
                {
                    listBox.SelectedIndex = iChoosen;
                    listBox.ChosenItem = iChoosen;

                }

                else
                {
                    // No row matched (for example, the stored name is no longer in the list), so
                    // row 0, the "none" row, is both chosen and selected.
                    listBox.ChosenItem = 0;
                    listBox.SelectedIndex = 0;
                }

                // The handler is attached after the initial selection is set, then called once
                // directly so the Details and Delete visibility matches that first row.
                listBox.SelectedIndexChanged += new EventHandler(listBox_SelectedIndexChanged);
                listBox_SelectedIndexChanged(listBox, EventArgs.Empty);

            }
            else
            {
                listBox.DrawListBox();
            }

            // An empty store hides Use, Details and Delete, leaving only New and Back.
            if (helmerts.Length < 1)
            {
                UseButton.Visible = false;
                DetailsButton.Visible = false;
                DeleteButton.Visible = false;
            }




        }

        /// <summary>
        /// Row 0 is the "none" row, which has nothing to edit or delete, so both buttons are hidden
        /// for it and shown for every other row.
        /// </summary>
        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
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

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {


            // The selected row's text is passed as the entry name; this list stays open underneath
            // the details form.
            EnterHelmertForm enterHelmertForm = new EnterHelmertForm(mainMenuForm, listBox.ItemName(listBox.SelectedIndex));

            enterHelmertForm.Visible = true;
            enterHelmertForm.Activate();



        }

        private void UseButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form stops repeated presses; this form is not closed here and is
            // handed to the confirmation form as its owner.
            this.Enabled = false;

            listBox.ChosenItem = listBox.SelectedIndex;


            // The "none" row is stored as the literal "sNone" instead of its localized display
            // text.
            if (mainMenuForm.allTextStrings.Project_None == listBox.ItemName(listBox.SelectedIndex))
            {
                mainMenuForm.gpsInformation.positionSystemStruct.sHelmert = "sNone";
            }

            else
            {
                mainMenuForm.gpsInformation.positionSystemStruct.sHelmert = listBox.ItemName(listBox.SelectedIndex);
            }


            // The name is stored first, with the struct passed by ref so that call can change it,
            // and only then is the whole position-system struct stored.
            mainMenuForm.ex.StoreCurrentHelmert(mainMenuForm.gpsInformation.positionSystemStruct.sHelmert,
                ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);

            mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(
               mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);

            TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm,
                listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose);

            tellThingsHaveBeenChosenForm.Visible = true;
            tellThingsHaveBeenChosenForm.Activate();

        }




        private void DeleteButton_Pressed(object sender, EventArgs e)
        {

            // The yes/no form carries out the deletion decision; this list closes right after
            // opening it.
            DeleteHelmertYesNoForm deleteHelmertYesNoForm = new DeleteHelmertYesNoForm(mainMenuForm,
                listBox.ItemName(listBox.SelectedIndex));


            deleteHelmertYesNoForm.Visible = true;
            deleteHelmertYesNoForm.Activate();
            DisposeAndClose();

          

        }

        private void NewButton_Pressed(object sender, EventArgs e)
        {

            HelmertNameForm helmertNameForm = new HelmertNameForm(this.mainMenuForm);

            helmertNameForm.Visible = true;
            helmertNameForm.Activate();
            DisposeAndClose();

        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
           

           
            // The struct's Helmert name is reset from the stored current value before the struct
            // is written back.
            mainMenuForm.gpsInformation.positionSystemStruct.sHelmert = 
                mainMenuForm.ex.ReadCurrentHelmert();

            mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(
                mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);


            LocalisationForm localisationForm = new LocalisationForm(mainMenuForm, 4);

            // Any exception while showing the previous screen is swallowed, so this form still
            // reaches DisposeAndClose.
            try
            {
                localisationForm.Visible = true;
                localisationForm.Activate();
            }
            catch
            {

            }

            DisposeAndClose();
        }


        /// <summary>
        /// Handlers are detached before their controls are disposed, and the form itself is closed
        /// last through the shared helper. The null checks let this run even if construction
        /// stopped partway.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (DeleteButton != null)
            {
                DeleteButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            }

            if (NewButton != null)
            {
                NewButton.Pressed -= new EventHandler(NewButton_Pressed);
            }

            if (UseButton != null)
            {
                UseButton.Pressed -= new EventHandler(UseButton_Pressed);
            }



            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }


            if (DeleteButton != null)
            {
                DeleteButton.Dispose();
            }

            if (NewButton != null)
            {
                NewButton.Dispose();
            }

            if (UseButton != null)
            {
                UseButton.Dispose();
            }

            if (this.listBox != null)
            {
                listBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }








        #region="autogenerated code"

        /// <summary>
        /// Releases only the designer container; the custom controls are disposed in
        /// DisposeAndClose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI scaling, scrolling and a 638x455 client area; the constructor calls it before
        /// any controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AutoScaleDimensions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            // 
            // AutoScroll
            // 
            this.AutoScroll = true;
            // 
            // ClientSize
            // 
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "HelmertForm";
            this.Text = "HelmertForm";
            this.ResumeLayout(false);

        }

        #endregion


    }
}
