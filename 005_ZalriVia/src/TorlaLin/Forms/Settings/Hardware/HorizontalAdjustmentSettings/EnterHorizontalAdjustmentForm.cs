/*
 * Shows one stored horizontal adjustment as a two-column list of labels and values, and lets the
 * user pick a row to edit. The constructors store the adjustment name and the shared main menu
 * form, then build the screen. Building reads the parameters by that name and fills six rows in a
 * fixed order. Edit maps the selected row index to a value identifier and hands a freshly read
 * copy of the parameters to the values form. Back and use both reopen the adjustment list, and
 * every exit ends in DisposeAndClose, which unhooks the button handlers before disposing the
 * controls.
 */
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TorlaLin.Forms.Settings.Hardware.HorizontalAdjustmentSettings
{
    public class EnterHorizontalAdjustmentForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;

        /// <summary>
        /// The name is used to load the parameters when the form opens and to reload them when edit
        /// is pressed, and it is passed on to the values form.
        /// </summary>
        private string sHorizontalAdjustmentName;

        /// <summary>
        /// It is created as a regular save button, but its handler does the same as BackButton and
        /// returns to the list.
        /// </summary>
        private PictureBoxButton UseButton;

        private PictureBoxButton EditButton;

        private TwoColumnListBox listBox;

        /// <summary>
        /// When true, the back button is hidden once the controls are built; only the second
        /// constructor sets it.
        /// </summary>
        private bool bWizard;

        /// <summary>
        /// This is a struct copy of the stored parameters, used only to fill the value column;
        /// edits go through a fresh read in EditButton_Pressed instead.
        /// </summary>
        private NewHorizontalAdjustment.HorizontalAdjustmentParameters horisontalAdjustmentParameters;

        private IContainer components;

        public EnterHorizontalAdjustmentForm(MainMenuForm mainMenuFormIncoming, string sHorizontalAdjustmentNameIncoming)
        {
            // The name and the main menu form must be assigned before AddControlsAndCreateObjects
            // runs, because that method reads the parameters through mainMenuForm using the name.
            this.InitializeComponent();
            this.sHorizontalAdjustmentName = sHorizontalAdjustmentNameIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.AddControlsAndCreateObjects();
        }

        public EnterHorizontalAdjustmentForm(MainMenuForm mainMenuFormIncoming, string sHorizontalAdjustmentNameIncoming, bool bWizardIncoming)
        {
            this.InitializeComponent();
            this.sHorizontalAdjustmentName = sHorizontalAdjustmentNameIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            // This works like the first constructor but turns wizard mode on, which hides the back
            // button after the controls exist.
            this.bWizard = true;
            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            // The parameters are read first so that the rows can be filled further down.
            this.horisontalAdjustmentParameters = this.mainMenuForm.ex.ReadHorizontalAdjustment(this.sHorizontalAdjustmentName);
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), base.Graphics_ZalriViaForm, this.mainMenuForm);
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.UseButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            this.UseButton.Pressed += new EventHandler(this.UseButton_Pressed);
            this.EditButton = this.mainMenuForm.gmc.buttonMet.GetEditButton(this.mainMenuForm, this);
            this.EditButton.Pressed += new EventHandler(this.EditButton_Pressed);
            // Each AddItem is followed by AddItemSecondColum, so row i holds one label with its
            // value beside it. Rows 0 to 5 are origin north, origin east, translation north,
            // translation east, rotation and scale, which is the order EditButton_Pressed switches
            // on, so the two must change together.
            this.listBox = new TwoColumnListBox(this, this.mainMenuForm.allTextStrings.GPS_HorizontalAdjustmentFiles, this.mainMenuForm.allTextStrings.Project_NoProjectFound, this.mainMenuForm);
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_OriginNorth);
            // Origin and translation values go through the decimal helper with a count of 3, while
            // rotation and scale below use plain ToString.
            this.listBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.horisontalAdjustmentParameters.OriginNorth.ToString(), 3));
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_OriginEast);
            this.listBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.horisontalAdjustmentParameters.OriginEast.ToString(), 3));
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Helmert_TransNorth);
            this.listBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.horisontalAdjustmentParameters.TranslationNorth.ToString(), 3));
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Helmert_TransEast);
            this.listBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.horisontalAdjustmentParameters.TranslationEast.ToString(), 3));
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_RotationAboutOrigin);
            this.listBox.AddItemSecondColum(this.horisontalAdjustmentParameters.RotationAboutOrigin.ToString());
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Helmert_Scale);
            this.listBox.AddItemSecondColum(this.horisontalAdjustmentParameters.ScaleFactor.ToString());
            // The first row starts selected, so edit always has a row to act on.
            this.listBox.SelectedIndex = 0;
            if (this.bWizard)
            {
                this.BackButton.Visible = false;
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // A new list form is shown first and then this form is closed.
            new HorizontalAdjustmentForm(this.mainMenuForm)
            {
                Visible = true
            }.Activate();
            this.DisposeAndClose();
        }

        private void UseButton_Pressed(object sender, EventArgs e)
        {
            // This does the same as the back handler: it opens a fresh list form and then closes
            // this one.
            new HorizontalAdjustmentForm(this.mainMenuForm)
            {
                Visible = true
            }.Activate();
            this.DisposeAndClose();
        }

        private void EditButton_Pressed(object sender, EventArgs e)
        {
            // OriginEast is only a fallback for an index outside 0 to 5; each listed row maps to
            // its own value. For example, selecting row 4 opens the values form on
            // RotationAboutOrigin.
            NewHorizontalAdjustment.HorizontalAdjustmentValuesForm.ValueToSet valueToSet = NewHorizontalAdjustment.HorizontalAdjustmentValuesForm.ValueToSet.OriginEast;
            switch (this.listBox.SelectedIndex)
            {
                case 0:
                    {
                        valueToSet = NewHorizontalAdjustment.HorizontalAdjustmentValuesForm.ValueToSet.OriginNorth;
                        break;
                    }
                case 1:
                    {
                        valueToSet = NewHorizontalAdjustment.HorizontalAdjustmentValuesForm.ValueToSet.OriginEast;
                        break;
                    }
                case 2:
                    {
                        valueToSet = NewHorizontalAdjustment.HorizontalAdjustmentValuesForm.ValueToSet.TranslationNorth;
                        break;
                    }
                case 3:
                    {
                        valueToSet = NewHorizontalAdjustment.HorizontalAdjustmentValuesForm.ValueToSet.TranslationEast;
                        break;
                    }
                case 4:
                    {
                        valueToSet = NewHorizontalAdjustment.HorizontalAdjustmentValuesForm.ValueToSet.RotationAboutOrigin;
                        break;
                    }
                case 5:
                    {
                        valueToSet = NewHorizontalAdjustment.HorizontalAdjustmentValuesForm.ValueToSet.ScaleFactor;
                        break;
                    }
            }
            // The parameters are read again from storage by name rather than taken from the cached
            // field. The edit path passes false here, where the new-adjustment path in the name
            // form passes true.
            new NewHorizontalAdjustment.HorizontalAdjustmentValuesForm(this.mainMenuForm, this.mainMenuForm.ex.ReadHorizontalAdjustment(this.sHorizontalAdjustmentName), false, valueToSet, this.sHorizontalAdjustmentName)
            {
                Visible = true
            }.Activate();
            this.DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            // Handlers are removed before the buttons are disposed. Then the base picture box, the
            // buttons and the list are released, each only if not null, and the shared helper
            // closes the form.
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.UseButton != null)
            {
                this.UseButton.Pressed -= new EventHandler(this.UseButton_Pressed);
            }
            if (this.EditButton != null)
            {
                this.EditButton.Pressed -= new EventHandler(this.EditButton_Pressed);
            }
            if (base.PictureBox_ZalriViaForm != null)
            {
                base.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.UseButton != null)
            {
                this.UseButton.Dispose();
            }
            if (this.EditButton != null)
            {
                this.EditButton.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the disposing path and only when it is not null; base
            // disposal always runs.
            if ((!disposing ? false : this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This applies DPI-based scaling at 96 dpi and a 638 by 455 client area, with layout
        /// suspended while the values are set.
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
