/*
 * Lists the stored coordinate-check sets, labels each as excavator or reference, and routes to the
 * forms that create, delete or compare them. The constructor stores the main menu form before
 * AddControlsAndCreateObjects runs, because setup reads everything through it. Each button opens
 * its target form and then disposes this one. Each button passes fromDigWarn along, so later forms
 * can still return to the digging warnings instead of GPS verification.
 */
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.GNSS.CompareCoordinates;
using TorlaLin.Forms.GNSS.StoreCoordinates;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Verification;
using System;
using System.ComponentModel;
using ZalriVia.Presentation.Components;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;

namespace TorlaLin.Forms.GNSS
{
    public class CoordinateSetsForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;

        private TwoColumnListBox listBox;

        private PictureBoxButton NewButton;

        private PictureBoxButton DeleteButton;

        private PictureBoxButton CompareButton;

        /// <summary>
        /// Count of listed sets read as excavators; only the Compare button's visibility depends on
        /// it.
        /// </summary>
        private int iNumEx;

        /// <summary>
        /// Count of listed sets read as references.
        /// </summary>
        private int iNumRef;

        /// <summary>
        /// True when this form was reached from the digging warnings; it decides where Back goes
        /// and is handed to every form opened from here.
        /// </summary>
        private bool fromDigWarn;

        private IContainer components = null;

        public CoordinateSetsForm(MainMenuForm mainMenuFormIncoming, bool fromDigWarn)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.fromDigWarn = fromDigWarn;
            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Runs before the names are read, so the list shows whatever this write leaves stored
            // for the current excavator.
            this.mainMenuForm.ex.WriteCoordinateControlledSet(this.mainMenuForm.ex.GetCurrentExcavatorName, true);
            listBox =
                new TwoColumnListBox(
                    this,
                    this.mainMenuForm.allTextStrings.Project_Coordinates,
                    this.mainMenuForm.allTextStrings.Project_NoCoordinateControls,
                    this.mainMenuForm);
            // Each name is read once more to learn its kind; rod[i] belongs to the name at the
            // same index.
            string[] coordinateControlledRodsarray = this.mainMenuForm.ex.GetAllCoordinateCheckNames();
            ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests.RodOrExcavator[] rod =
                new ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests.RodOrExcavator[
                    coordinateControlledRodsarray.Length];
            for (int i = 0; i < rod.Length; i++)
            {
                rod[i] = this.mainMenuForm.ex.ReadRoadOrExcavator(coordinateControlledRodsarray[i]);
            }

            for (int i = 0; i < coordinateControlledRodsarray.Length; i++)
            {
                listBox.AddItem(coordinateControlledRodsarray[i]);
                // Any kind other than Excavator is shown and counted as a reference.
                if (rod[i] == ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests.RodOrExcavator.Excavator)
                {
                    listBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Machine_Excavator);
                    this.iNumEx++;
                }
                else
                {
                    listBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_Reference);
                    this.iNumRef++;
                }
            }

            // Row 0 is selected only when rows exist, which keeps SelectedIndex valid; with no
            // rows nothing selects, so the list is painted directly.
            if (listBox.NumberOfItems > 0)
            {
                listBox.SelectedIndex = 0;
            }
            else
            {
                listBox.DrawListBox();
            }

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.NewButton = this.mainMenuForm.gmc.buttonMet.GetRegularNewButton(this.mainMenuForm, this);
            this.NewButton.Pressed += new EventHandler(this.NewButton_Pressed);
            this.DeleteButton = this.mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(this.mainMenuForm, this);
            this.DeleteButton.Pressed += new EventHandler(this.DeleteButton_Pressed);
            // With no rows there is no name for Delete to pass on, so the button is hidden; when
            // it is shown, a row is selected.
            if (listBox.NumberOfItems < 1)
            {
                this.DeleteButton.Visible = false;
            }

            this.CompareButton =
                this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                    this,
                    this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1),
                    ImageFileRetriever.gear_view_128x128(),
                    mainMenuForm.allTextStrings.GPS_Compare_coordinates);

            this.CompareButton.Pressed += new EventHandler(this.CompareButton_Pressed);
            // Compare stays visible only when at least one listed set is an excavator.
            if (iNumEx < 1 || iNumRef < 0)
            {
                CompareButton.Visible = false;
            }
        }

        private void CompareButton_Pressed(object sender, EventArgs e)
        {
            new ExcavatorSetsForm(mainMenuForm, fromDigWarn) { Visible = true }.Activate();
            DisposeAndClose();
        }

        private void DeleteButton_Pressed(object sender, EventArgs e)
        {
            new DeleteCoordinateYesNoForm(
                this.mainMenuForm,
                listBox.ItemName(listBox.SelectedIndex),
                fromDigWarn) { Visible = true }
                .Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Releases the buttons and the list box before the form itself is closed and disposed.
        /// </summary>
        public override void DisposeAndClose()
        {
            ZalriVia.UseFulDisposeMethods.Dispose(NewButton);
            ZalriVia.UseFulDisposeMethods.Dispose(BackButton);
            ZalriVia.UseFulDisposeMethods.Dispose(DeleteButton);
            ZalriVia.UseFulDisposeMethods.Dispose(listBox);
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // From the digging warnings, the excavator settings check is rerun and its result is
            // handed to a new warnings form; otherwise control returns to GPS verification.
            if (fromDigWarn)
            {
                DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, this.mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), System.String.Empty);
                // Any exception while showing the warnings form is swallowed, and this form still
                // closes afterwards.
                try
                {
                    diggingWarningsForm.Visible = true;
                    diggingWarningsForm.Activate();
                }
                catch
                {
                }
            }
            else
            {
                new VerifyGPSForm(mainMenuForm, fromDigWarn) { Visible = true }.Activate();
            }
            DisposeAndClose();
        }

        private void NewButton_Pressed(object sender, EventArgs e)
        {
            new CoordinateStoreNameForm(mainMenuForm, fromDigWarn) { Visible = true }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Standard designer disposal: the components container is released only on an explicit
        /// dispose.
        /// </summary>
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
            this.components = new Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Text = "CoordinateSetsForm";
        }

    }
}
