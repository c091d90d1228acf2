/*
 * Shows the stored excavation-pit coordinates of one project as a two-column list and lets the
 * user pick a row to edit. The constructor reads the BaugrubeClass for sProjectName before
 * building controls, because the list is filled from it. Row 0 holds the height, taken from the
 * first coordinate's Z, and each coordinate then adds a North row (X) and an East row (Y). Edit
 * turns the selected row back into a coordinate index and opens SetCoordinatesBaugrubeForm with
 * the same baugrube object. Back opens EnterBaugrubeForm. Both paths show the next form before
 * disposing this one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using CalriLio;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap
{
    internal class BaugrubeCoordinatesForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        #region VariablesAndConstructor

        /// <summary>
        /// Not used by this form itself; it is passed unchanged to the next form so the navigation
        /// chain is kept.
        /// </summary>
        ToGoToWhenBackPushed toGoToWhenBackPushed;

        /// <summary>
        /// Carried through to the next form the same way as toGoToWhenBackPushed.
        /// </summary>
        ZalriViaProjectsValues.ToReturnTo toReturnTo = ZalriViaProjectsValues.ToReturnTo.Nothing;

        ZalriVia.GraphicClasses.PictureBoxButton BackButton;
        ZalriVia.GraphicClasses.PictureBoxButton EditButton;

        ZalriVia.GraphicClasses.TwoColumnListBox listBox;

        string sProjectName;

        /// <summary>
        /// Read once in the constructor; EditButton_Pressed changes its sequence fields and hands
        /// this same instance to the edit form.
        /// </summary>
        private BaugrubeClass baugrube;

        private System.ComponentModel.IContainer components = null;

        internal BaugrubeCoordinatesForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectNameIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
        {
            InitializeComponent();

            toReturnTo = toReturnToIncoming;

            mainMenuForm = mainMenuFormIncoming;

            toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;

            sProjectName = sProjectNameIncoming;

            // Must run before AddControlsAndCreateObjects, which reads baugrube.Coordinates; the
            // list needs at least one coordinate because the height row reads Coordinates[0].
            baugrube = mainMenuForm.zalriViaProjectSettingsIO.ReadBaugrubeStruct(sProjectName, mainMenuForm);

            AddControlsAndCreateObjects();
        }

        #endregion VariablesAndConstructor
        #region AddControlsAndEvents

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            EditButton.Pressed += new EventHandler(EditButton_Pressed);

            // The title appends CurrentProject from the settings IO object, not sProjectName.
            listBox = new ZalriVia.GraphicClasses.TwoColumnListBox(this, mainMenuForm.allTextStrings.Project_Coordinates + " " + mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);

            listBox.AddItem(mainMenuForm.allTextStrings.Digging_Height );
            // F3 gives three decimals, so a height of 12.5 appears as "12.500" followed by the
            // length unit.
            listBox.AddItemSecondColum(baugrube.Coordinates[0].Z.ToString("F3") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            // Coordinate i fills rows 2i+1 (North, X) and 2i+2 (East, Y); with 2 coordinates the
            // list has 5 rows, the height row included.
            for (int i = 0; i < baugrube.Coordinates.Count; i++)
            {
                listBox.AddItem((i + 1).ToString() + " " + mainMenuForm.allTextStrings.Project_North);
                listBox.AddItemSecondColum(baugrube.Coordinates[i].X.ToString("F3") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                listBox.AddItem((i + 1).ToString() + " " + mainMenuForm.allTextStrings.Project_East);
                listBox.AddItemSecondColum(baugrube.Coordinates[i].Y.ToString("F3") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            }

            // Preselects the height row, so pressing Edit without a choice edits the height.
            listBox.SelectedIndex = 0;
        }
        #endregion AddControlsAndEvents
        #region Events

        void EditButton_Pressed(object sender, EventArgs e)
        {
            ZalriViaProjectsValues zalriViaProjectValues = new ZalriViaProjectsValues(toReturnTo, toGoToWhenBackPushed, mainMenuForm);
            zalriViaProjectValues.sProjectName = sProjectName;

            // Row 0 is the only height row; every other row belongs to a coordinate.
            if (listBox.SelectedIndex == 0)
            {
                baugrube.WhereInSequence = BaugrubeClass.WhereInSequenceEnum.HeightCoordinates;
            }
            else
            {
                baugrube.WhereInSequence = BaugrubeClass.WhereInSequenceEnum.Coordinates;
                // Inverts the row layout: row 3 (North of point 2) gives floor(2/2)=1, and row 4
                // (East of point 2) gives floor(3/2)=1, so both rows of a point select the same
                // zero-based coordinate.
                baugrube.CoordinateChosen = (int)Math.Floor(((double)listBox.SelectedIndex - 1) / 2);
            }
            SetCoordinatesBaugrubeForm setCoordinatesBaugrubeForm = new SetCoordinatesBaugrubeForm(mainMenuForm, zalriViaProjectValues, baugrube, false, false);
            setCoordinatesBaugrubeForm.Visible = true;
            setCoordinatesBaugrubeForm.Activate();

            // The edit form is already visible when this form closes, so the screen is never
            // empty.
            DisposeAndClose();
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            EnterBaugrubeForm recordDiggerMenuForm = new EnterBaugrubeForm(mainMenuForm, toGoToWhenBackPushed, sProjectName, toReturnTo, false);
            recordDiggerMenuForm.Visible = true;
            recordDiggerMenuForm.Activate();

            DisposeAndClose();        
        }
        #endregion Events
        #region DisposeAndClose

        /// <summary>
        /// Detaches the button handlers before disposing the controls, then closes the form.
        /// Removing with a new delegate works because delegates compare equal by target and method.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (EditButton != null)
            {
                EditButton.Pressed -= new EventHandler(EditButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (EditButton != null)
            {
                EditButton.Dispose();
            }
            if (listBox != null)
            {
                listBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Standard designer disposal of the components container, which this form leaves null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion DisposeAndClose
        #region InitializeComponent

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "BaugrubeCoordinatesForm";
            this.Text = "BaugrubeCoordinatesForm";
            this.ResumeLayout(false);
        }
        #endregion InitializeComponent
    }
}
