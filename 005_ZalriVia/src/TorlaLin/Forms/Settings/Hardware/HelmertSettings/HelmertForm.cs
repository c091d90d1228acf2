/*
 * Lists the names returned by GetAllHelmertNames, sorted and preceded by a Project_None row, and
 * lets the user make one of them current or create, edit or delete one. The constructor builds the
 * window and controls once. After that, the list selection decides which buttons show, and each
 * button handler reads the text of the selected row. Choosing a row writes it into
 * mainMenuForm.gpsInformation.positionSystemStruct.sHelmert and stores that struct, with the None
 * row saved as the literal "sNone". Back, Delete and New close this form after opening the next
 * one, while Details and Use leave it open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;

namespace TorlaLin.Forms.Settings.Hardware.HelmertSettings
{
    public class HelmertForm : ZalriViaForm
    {

        #region Fields (6) 

        /// <summary>
        /// Created in AddControlsAndCreateObjects. Details and Delete show only while a row other
        /// than row 0 is selected, and Use, Details and Delete are hidden when there are no names
        /// at all.
        /// </summary>
        private PictureBoxButton BackButton, DeleteButton, NewButton, UseButton, DetailsButton;
        private OneColumnListBox listBox;
        /// <summary>
        /// Name read from ReadCurrentHelmert while the form is built; it is used only to preselect
        /// the matching row.
        /// </summary>
        private string sCurrent;
        private System.ComponentModel.IContainer components = null;
        #endregion Fields 

        #region Constructors (1)

        /// <summary>
        /// InitializeComponent runs first, and mainMenuForm must be assigned before
        /// AddControlsAndCreateObjects, because every control and string built there is reached
        /// through mainMenuForm.
        /// </summary>
        public HelmertForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();            
        }

        #endregion Constructors 

        #region Methods (8) 

        /// <summary>
        /// Builds the window, the buttons and the list, then fills the list and sets the initial
        /// selection before the selection handler is attached.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);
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

            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Helmert_LocalTransformation, mainMenuForm.allTextStrings.Project_NoProjectFound, mainMenuForm);

            // Row 0 is the Project_None text and is added only when at least one name exists, so
            // the names occupy rows 1 to names.Length.
            string[] names = mainMenuForm.ex.GetAllHelmertNames();
            int chosenNr = 0; bool bFoundIt = false;
            sCurrent = mainMenuForm.ex.ReadCurrentHelmert();
            if (names.Length > 0)
            {
                listBox.AddItem(mainMenuForm.allTextStrings.Project_None);
                // Sorting before adding gives alphabetical rows by the default string comparison;
                // names {"b","a"} become the rows None, a, b.
                Array.Sort(names);
                for (int i = 0; i < names.Length; i++)
                {
                    listBox.AddItem(names[i]);
                }
                // The loop does not stop at the first hit, so if the same text appears twice the
                // last row wins. With rows None, a, b and sCurrent "b", chosenNr ends as 2.
                for (int i = 0; i < listBox.NumberOfItems; i++)
                {
                    if (listBox.ItemName(i) == sCurrent)
                    {
                        bFoundIt = true;
                        chosenNr = i;
                    }
                }
                // When sCurrent matches no row, row 0 is selected. Both branches set SelectedIndex
                // and ChosenItem to the same row.
                if (bFoundIt)
                {
                    listBox.SelectedIndex = chosenNr;
                    listBox.ChosenItem = chosenNr;
                }
                else
                {
                    listBox.ChosenItem = 0;
                    listBox.SelectedIndex = 0;
                }

                // This is attached after the initial selection is set and run once for it, so the
                // initial row drives the Details and Delete visibility as later changes do.
                listBox.SelectedIndexChanged += new EventHandler(listBox_SelectedIndexChanged);
                listBox_SelectedIndexChanged(listBox, EventArgs.Empty);
            }
            else
            {
                // With no names the list gets no rows at all, not even the None row, and is only
                // drawn.
                listBox.DrawListBox();
            }

            // This holds exactly in the branch that drew an empty list, so with nothing to choose,
            // Use, Details and Delete are hidden.
            if (names.Length < 1)
            {
                UseButton.Visible = false;
                DetailsButton.Visible = false;
                DeleteButton.Visible = false;
            }
        }

        /// <summary>
        /// Detaches the button handlers, disposes the form picture box, the buttons and the list,
        /// and finally calls CloseAndDispose on this form. Each step is guarded by a null check.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }

            if (DeleteButton != null)
            {
                DeleteButton.Pressed -= DetailsButton_Pressed;
            }

            if (NewButton != null)
            {
                NewButton.Pressed -= NewButton_Pressed;
            }

            if (UseButton != null)
            {
                UseButton.Pressed -= UseButton_Pressed;
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.DeleteButton != null)
            {
                this.DeleteButton.Dispose();
            }

            if (this.NewButton != null)
            {
                this.NewButton.Dispose();
            }

            if (this.UseButton != null)
            {
                this.UseButton.Dispose();
            }

            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Before leaving, resets sHelmert to whatever ReadCurrentHelmert returns and stores the
        /// position system, so the struct matches the stored current name.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.gpsInformation.positionSystemStruct.sHelmert = mainMenuForm.ex.ReadCurrentHelmert();
            mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false); 


            LocalisationForm localisationForm = new LocalisationForm(mainMenuForm, 4);
            // Any exception while showing the next form is swallowed, so this form is still closed
            // below.
            try
            {

                localisationForm.Visible = true;
                localisationForm.Activate();
            }
            catch { }

            DisposeAndClose();
        }

        /// <summary>
        /// Opens DeleteHelmertYesNoForm for the selected name and closes this list. The button is
        /// hidden while row 0 is selected, so the None row is not passed here.
        /// </summary>
        private void DeleteButton_Pressed(object sender, EventArgs e)
        {
            DeleteHelmertYesNoForm deleteProjectYesNoForm = new DeleteHelmertYesNoForm(mainMenuForm, listBox.ItemName(listBox.SelectedIndex));
            deleteProjectYesNoForm.Visible = true;
            deleteProjectYesNoForm.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Opens EnterHelmertForm for the selected name but leaves this list open, unlike Back,
        /// Delete and New.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            EnterHelmertForm enterHelmertForm = new EnterHelmertForm(mainMenuForm, listBox.ItemName(listBox.SelectedIndex));
            enterHelmertForm.Visible = true;
            enterHelmertForm.Activate();
        }

        /// <summary>
        /// Row 0 is the Project_None entry rather than a stored name, so Details and Delete are
        /// hidden for it and shown for every other row.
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

        /// <summary>
        /// Opens HelmertNameForm and closes this list.
        /// </summary>
        private void NewButton_Pressed(object sender, EventArgs e)
        {
            new TorlaLin.Forms.Settings.Hardware.HelmertSettings.NewHelmert.HelmertNameForm(mainMenuForm) { Visible = true }.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Disables this form before storing. It is neither re-enabled nor closed here; instead it
        /// is passed to TellThingsHaveBeenChosenForm.
        /// </summary>
        private void UseButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            listBox.ChosenItem = listBox.SelectedIndex;


            // The None row is recognised by its display text and stored as the literal "sNone".
            // Any other row stores its own text, so selecting "a" stores "a".
            if (mainMenuForm.allTextStrings.Project_None == listBox.ItemName(listBox.SelectedIndex))
            {
                mainMenuForm.gpsInformation.positionSystemStruct.sHelmert = "sNone";
            }
            else
            {
                mainMenuForm.gpsInformation.positionSystemStruct.sHelmert = listBox.ItemName(listBox.SelectedIndex);
            }
            // The name is stored as current first, and then the position system struct, which now
            // carries it, is stored as well.
            mainMenuForm.ex.StoreCurrentHelmert(mainMenuForm.gpsInformation.positionSystemStruct.sHelmert, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
            mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false); 



            // The confirmation receives the row's display text, so None appears as the
            // Project_None text rather than "sNone".
            new TellThingsHaveBeenChosenForm(this, mainMenuForm, listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate(); 
        }

        /// <summary>
        /// Sets DPI auto-scaling at 96 dpi, turns scrolling on and sizes the client area to 638 by
        /// 455.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "HelmertForm";
            this.Text = "HelmertForm";
            this.ResumeLayout(false);
        }

        #endregion Methods 
    }
}
