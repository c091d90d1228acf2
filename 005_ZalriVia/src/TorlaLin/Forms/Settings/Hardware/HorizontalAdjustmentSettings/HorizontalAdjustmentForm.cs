/*
 * Lists the stored horizontal adjustments under a leading "none" entry, marks the one currently in
 * use, and routes to details, delete, new or back. On build, the names are fetched, sorted and
 * matched against the stored current name to set both the chosen row and the selected row. The
 * selection handler hides details and delete while the "none" row is selected. Use writes the
 * selected name, or the "sNone" marker for the "none" row, into the shared GPS position system
 * struct and stores it. The other buttons open the next form and close this one.
 */
using ZalriVia;
using ZalriVia.Enums;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.HorizontalAdjustment;

namespace TorlaLin.Forms.Settings.Hardware.HorizontalAdjustmentSettings
{
    public class HorizontalAdjustmentForm : ZalriViaForm
    {
        /// <summary>
        /// This is the current adjustment name, read from storage at build time and compared with
        /// the item names to find which row to mark.
        /// </summary>
        private string sCurrent;

        private PictureBoxButton BackButton;

        private PictureBoxButton DeleteButton;

        private PictureBoxButton NewButton;

        private PictureBoxButton UseButton;

        private PictureBoxButton DetailsButton;

        /// <summary>
        /// Whenever any names exist, row 0 is the "none" entry and the stored names follow in
        /// sorted order, so the name at sorted position k sits at row k+1.
        /// </summary>
        private OneColumnListBox listBox;

        private IContainer components;

        public HorizontalAdjustmentForm(MainMenuForm mainMenuFormIncoming)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), base.Graphics_ZalriViaForm, this.mainMenuForm);
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.DeleteButton = this.mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(this.mainMenuForm, this);
            this.DeleteButton.Pressed += new EventHandler(this.DeleteButton_Pressed);
            this.NewButton = this.mainMenuForm.gmc.buttonMet.GetRegularNewButton(this.mainMenuForm, this);
            this.NewButton.Pressed += new EventHandler(this.NewButton_Pressed);
            this.UseButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(this.mainMenuForm, this);
            this.UseButton.Pressed += new EventHandler(this.UseButton_Pressed);
            this.DetailsButton = this.mainMenuForm.gmc.buttonMet.GetEditButton(this.mainMenuForm, this);
            this.DetailsButton.Pressed += new EventHandler(this.DetailsButton_Pressed);
            this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.GPS_HorizontalAdjustment, this.mainMenuForm.allTextStrings.Project_NoProjectFound, this.mainMenuForm);
            string[] allHorizontalAdjustmentNames = this.mainMenuForm.ex.GetAllHorizontalAdjustmentNames();
            int num = 0;
            bool flag = false;
            this.sCurrent = this.mainMenuForm.ex.ReadCurrentHorizontalAdjustment();
            // With no stored names, the list is only drawn empty: no row is selected, no selection
            // handler is attached, and the buttons are hidden further down.
            if (allHorizontalAdjustmentNames.Length == 0)
            {
                this.listBox.DrawListBox();
            }
            else
            {
                this.listBox.AddItem(this.mainMenuForm.allTextStrings.Project_None);
                // Array.Sort on strings uses the default comparer, which is culture-sensitive.
                Array.Sort<string>(allHorizontalAdjustmentNames);
                for (int i = 0; i < allHorizontalAdjustmentNames.Length; i++)
                {
                    this.listBox.AddItem(allHorizontalAdjustmentNames[i]);
                }
                // The loop does not stop at a match, so if two rows share the current name the
                // last one wins. The "none" row also takes part, so a current name equal to the
                // "none" text matches row 0.
                for (int j = 0; j < this.listBox.NumberOfItems; j++)
                {
                    if (this.listBox.ItemName(j) == this.sCurrent)
                    {
                        flag = true;
                        num = j;
                    }
                }
                // When no row matches, row 0 becomes both chosen and selected. For example, names
                // {"B","A"} with current "B" give the rows none, A, B, and row 2 is selected.
                if (!flag)
                {
                    this.listBox.ChosenItem = 0;
                    this.listBox.SelectedIndex = 0;
                }
                else
                {
                    this.listBox.SelectedIndex = num;
                    this.listBox.ChosenItem = num;
                }
                // The handler is attached only after the first selection is set, and then called
                // once by hand so the button visibility matches that selection.
                this.listBox.SelectedIndexChanged += new EventHandler(this.listBox_SelectedIndexChanged);
                this.listBox_SelectedIndexChanged(this.listBox, EventArgs.Empty);
            }
            // With nothing stored, only the new and back buttons stay visible.
            if (allHorizontalAdjustmentNames.Length < 1)
            {
                this.UseButton.Visible = false;
                this.DetailsButton.Visible = false;
                this.DeleteButton.Visible = false;
            }
        }

        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Row 0 is the "none" entry, which has no details to open or delete, so both buttons
            // hide there and show on any other row.
            if (this.listBox.SelectedIndex == 0)
            {
                this.DetailsButton.Visible = false;
                this.DeleteButton.Visible = false;
            }
            else
            {
                this.DetailsButton.Visible = true;
                this.DeleteButton.Visible = true;
            }
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // Details is hidden on row 0, so the name passed here is always a stored adjustment
            // name.
            new EnterHorizontalAdjustmentForm(this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex))
            {
                Visible = true
            }.Activate();
            this.DisposeAndClose();
        }

        private void UseButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled and stays open behind the confirmation form, which receives
            // this form as its first argument.
            this.Enabled = false;
            this.listBox.ChosenItem = this.listBox.SelectedIndex;
            // The "none" row is stored as the "sNone" marker; any other row is stored by its own
            // name.
            if (this.mainMenuForm.allTextStrings.Project_None == this.listBox.ItemName(this.listBox.SelectedIndex))
            {
                this.mainMenuForm.gpsInformation.positionSystemStruct.HorizontalAdjustmentName = "sNone";
            }
            else
            {
                this.mainMenuForm.gpsInformation.positionSystemStruct.HorizontalAdjustmentName = this.listBox.ItemName(this.listBox.SelectedIndex);
            }
            // The struct is passed by ref, so this call may change it before the next line saves
            // it. Swapping the two calls would save the struct before that update.
            this.mainMenuForm.ex.StoreCurrentHorizontalAdjustment(this.mainMenuForm.gpsInformation.positionSystemStruct.HorizontalAdjustmentName, ref this.mainMenuForm.gpsInformation.positionSystemStruct, this.mainMenuForm);
            this.mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(this.mainMenuForm.gpsInformation.positionSystemStruct, this.mainMenuForm, false);
            new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose)
            {
                Visible = true
            }.Activate();
        }

        private void DeleteButton_Pressed(object sender, EventArgs e)
        {
            // Delete is hidden on row 0, so only a stored name reaches the confirmation form. This
            // form then closes.
            new DeleteHorizontalAdjustmentYesNoForm(this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex))
            {
                Visible = true
            }.Activate();
            this.DisposeAndClose();
        }

        private void NewButton_Pressed(object sender, EventArgs e)
        {
            // The name-entry form is the first step in creating a new adjustment.
            new NewHorizontalAdjustment.HorizontalAdjustmentNameForm(this.mainMenuForm)
            {
                Visible = true
            }.Activate();
            this.DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The struct's adjustment name is reset to the stored current one before the position
            // system is saved, so a name that was selected but never confirmed with use is not
            // kept.
            this.mainMenuForm.gpsInformation.positionSystemStruct.HorizontalAdjustmentName = this.mainMenuForm.ex.ReadCurrentHorizontalAdjustment();
            this.mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(this.mainMenuForm.gpsInformation.positionSystemStruct, this.mainMenuForm, false);
            LocalisationForm localisationForm = new LocalisationForm(this.mainMenuForm, 4);
            // Any exception raised while showing the localisation form is swallowed, and this form
            // still closes.
            try
            {
                localisationForm.Visible = true;
                localisationForm.Activate();
            }
            catch
            {
            }
            this.DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            // Handlers are detached first. Then the base picture box, the back, delete, new and
            // use buttons and the list are disposed, each only if not null, before the shared
            // helper closes the form.
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.DeleteButton != null)
            {
                this.DeleteButton.Pressed -= new EventHandler(this.DetailsButton_Pressed);
            }
            if (this.NewButton != null)
            {
                this.NewButton.Pressed -= new EventHandler(this.NewButton_Pressed);
            }
            if (this.UseButton != null)
            {
                this.UseButton.Pressed -= new EventHandler(this.UseButton_Pressed);
            }
            if (base.PictureBox_ZalriViaForm != null)
            {
                base.PictureBox_ZalriViaForm.Dispose();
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
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it exists; the base disposal
            // runs in every case.
            if ((!disposing ? false : this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This sets the same DPI scaling and 638 by 455 client size as the other forms in this
        /// folder.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            base.AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(638, 455);
            base.Name = "HorizontalAdjustmentForm";
            this.Text = "HorizontalAdjustmentForm";
            this.ResumeLayout(false);
        }
    }
}
