/*
 * Lists the stored XYZ adjustments with a leading none row and lets the user pick, inspect, create
 * or delete one. The constructor builds all controls, reads the stored names and the current
 * adjustment, and preselects the matching row. Use writes the choice to the shared position-system
 * struct on mainMenuForm, stores it, and loads that adjustment's coordinates into the
 * localization's post-conversion adjustment. Every other button moves to another form, or to a
 * fresh copy of this one after a delete, and then disposes this form through DisposeAndClose.
 */
using System;
using System.Windows.Forms;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using ZalriVia.Geodesy;
using ZalriVia.Forms.MainMenu;

namespace ZalriVia.Forms.Settings.Hardware.GPS
{
    /// <summary>
    /// Holds no adjustment data of its own: all reads and writes go through mainMenuForm.ex, and
    /// the list box row index is the only selection state.
    /// </summary>
    public class AdjustmentsForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton NewButton;
        private PictureBoxButton DeleteButton;
        private PictureBoxButton DetailsButton;
        private PictureBoxButton UseButton;
        private OneColumnListBox listBox;
        /// <summary>
        /// Name of the current adjustment, read when the list is built and compared with each row's
        /// text to choose the starting row.
        /// </summary>
        private string sCurrent;
        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="mainMenuFormIncoming">MainMenuForm reference</param>
        public AdjustmentsForm(MainMenuForm mainMenuFormIncoming)
        {
            // Create the dialog
            InitializeComponent();
            // mainMenuForm must be set before AddControlsAndCreateObjects runs, because every
            // control factory and store call there goes through it.
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }
        #endregion

        #region Create form controls/objects
        /// <summary>
        /// Create all controls and objects
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // Only OutOfMemoryException is caught, and it is ignored, so after such a failure the
            // form keeps whatever controls were built before it.
            try
            {
                // Standard window settings
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // Draw current machine
                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

                // Back button
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                BackButton.Pressed += new EventHandler(BackButton_Pressed);

                // New button
                NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
                NewButton.Pressed += new EventHandler(NewButton_Pressed);

                // Delete button
                DeleteButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
                DeleteButton.Pressed += new EventHandler(DeleteButton_Pressed);

                // Details button
                DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
                DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);

                // Use button
                UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
                UseButton.Pressed += new EventHandler(UseButton_Pressed);

                // Create adjustment list box with heading
                listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Adjustments, string.Empty, mainMenuForm);
                listBox.ChosenItem = 0;

                string[] xyzNames = mainMenuForm.ex.GetAllXYZNames();
                var foundMatch = false;
                int index = 0;

                sCurrent = mainMenuForm.ex.ReadCurrentXYZ();

                //check first that any exist
                if (xyzNames.Length > 0)
                {
                    // Add first line - always this
                    listBox.AddItem(mainMenuForm.allTextStrings.Project_None);
                    // Sorting happens after the none row is added, so the none row stays at index
                    // 0 and the names fill rows 1 to n in sorted order. For example, names B, A
                    // give the rows none, A, B.
                    Array.Sort(xyzNames);
                    // Add list of adjustments
                    for (int i = 0; i < xyzNames.Length; i++)
                        listBox.AddItem(xyzNames[i]);

                    // The scan covers every row, including the none row, and a later match
                    // overwrites an earlier one, so with duplicate names the last matching row
                    // wins. For example, current B among rows none, A, B gives index 2.
                    for (int i = 0; i < listBox.NumberOfItems; i++)
                    {
                        // Loop through all adjustments
                        if (listBox.ItemName(i) == sCurrent)
                        {
                            // match so get and store it
                            foundMatch = true;
                            index = i;
                        }
                    }
                    // When no row text equals the current name, row 0 is selected.
                    if (foundMatch)
                    {
                        listBox.SelectedIndex = index;
                        listBox.ChosenItem = index;
                    }
                    else
                    {
                        listBox.ChosenItem = 0;
                        listBox.SelectedIndex = 0;
                    }

                    // The handler is attached only after the initial selection is set, and only
                    // when adjustments exist, so the empty list never gets it.
                    listBox.SelectedIndexChanged += new EventHandler(ListBox_SelectedIndexChanged);
                }
                else
                {
                    // Add first line - always this
                    listBox.AddItem(mainMenuForm.allTextStrings.Project_None);
                    // With no stored adjustments the list holds only the none row, and it is drawn
                    // explicitly here.
                    listBox.DrawListBox();
                }

                // Nothing later changes Use's visibility, so when nothing is stored it stays
                // hidden for the life of this instance. A newly created adjustment shows up only
                // when the form is rebuilt.
                if (xyzNames.Length < 1)
                {
                    UseButton.Visible = false;
                    DetailsButton.Visible = false;
                    DeleteButton.Visible = false;
                }

                // Update buttons visibility
                ListBox_SelectedIndexChanged(null, null);
            }
            catch (OutOfMemoryException)
            {
                // Do nothing
            }
        }
        #endregion

        #region Private Form Functions

        /// <summary>
        /// Details and Delete are shown only for a real adjustment row (index above 0) and never
        /// for the none row at index 0. Use is left as it is.
        /// </summary>
        private void ListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Update button visibility
            DetailsButton.Visible = listBox.SelectedIndex > 0 ? true : false;
            DeleteButton.Visible = listBox.SelectedIndex > 0 ? true : false;
        }

        /// <summary>
        /// Details button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // Open the details form
            AdjustmentDetailsForm form = new AdjustmentDetailsForm(mainMenuForm, listBox.SelectedItemName);
            form.Visible = true;

            // Activate the active form again
            form.Activate();

            // Dispose of current form
            DisposeAndClose();
        }

        /// <summary>
        /// New button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewButton_Pressed(object sender, EventArgs e)
        {
            // Go to the adjustment dimensions form
            AdjustmentDimensionsForm form = new AdjustmentDimensionsForm(mainMenuForm);
            form.Visible = true;

            // Activate the active form again
            form.Activate();

            // Close the Settings form
            DisposeAndClose();
        }

        /// <summary>
        /// Use button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UseButton_Pressed(object sender, EventArgs e)
        {
            // ChosenItem follows the selection so the list marks the applied row. The form stays
            // open after Use.
            listBox.ChosenItem = listBox.SelectedIndex;

            // The none row is stored as the literal sNone instead of its display text;
            // DeleteButton_Pressed writes the same literal.
            if (mainMenuForm.allTextStrings.Project_None == listBox.ItemName(listBox.SelectedIndex))
            {
                mainMenuForm.gpsInformation.positionSystemStruct.sXYZ = "sNone";
            }
            else
            {
                mainMenuForm.gpsInformation.positionSystemStruct.sXYZ = listBox.ItemName(listBox.SelectedIndex);
            }

            // The struct is passed by ref, so StoreCurrentXYZ can change the shared
            // position-system struct before its sXYZ is read again below.
            mainMenuForm.ex.StoreCurrentXYZ(mainMenuForm.gpsInformation.positionSystemStruct.sXYZ, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);

            // The adjustment is read back by the name just stored, which is sNone for the none
            // row.
            var test = mainMenuForm.ex.ReadXYZ(mainMenuForm.gpsInformation.positionSystemStruct.sXYZ);
            // The TopocentricPoint is built from the stored Y first, then X, then Z.
            mainMenuForm.localization.PostConversionAdjustment = new TopocentricPoint(test.dCoordinates.Y, test.dCoordinates.X, test.dCoordinates.Z);

            // The updated struct is then saved through CreateNewPositionSystemOrStoreExisting,
            // with false as its last argument.
            mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);

        }

        /// <summary>
        /// Back button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            ZalriViaForm form;

            // bFromMeasureSettings picks the return target. Only on the measure-settings path are
            // the transformation and height values on gpsInformation refreshed before leaving.
            if (mainMenuForm.bFromMeasureSettings)
            {
                mainMenuForm.gpsInformation.UpdateTransformationAndHeightAdjustedAndValueToSubtract();
                form = new ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow.MeasureSettingsForm(this.mainMenuForm);
            }
            else
            {
                form = new LocalizerForm(mainMenuForm);
            }

            // Show this form
            form.Visible = true;

            // Activate the active form again
            form.Activate();

            // Close the Settings form
            DisposeAndClose();
        }

        /// <summary>
        /// Delete button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteButton_Pressed(object sender, EventArgs e)
        {
            // Ask user for deletion confirmation
            YesOrNoForm question = new YesOrNoForm(mainMenuForm, "Do you want to delete '" + listBox.SelectedItemName + "'?");
            // ShowDialog blocks until the user answers. Any result other than Yes leaves the store
            // untouched.
            DialogResult result = question.ShowDialog();
            switch (result)
            {
                // User choose Yes, delete the Adjustment
                case DialogResult.Yes:
                    // The current name is read before the delete so it can be compared with the
                    // deleted name afterwards. This local hides the sCurrent field.
                    string sCurrent = mainMenuForm.ex.ReadCurrentXYZ();
                    mainMenuForm.ex.DeleteXYZ(listBox.SelectedItemName, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);

                    // If the deleted adjustment was the current one, the current marker becomes
                    // sNone and the post-conversion adjustment is reset to the origin. Otherwise
                    // the current name read before the delete is stored again.
                    if (sCurrent == listBox.SelectedItemName)
                    {
                        mainMenuForm.ex.StoreCurrentXYZ("sNone", ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                        mainMenuForm.localization.PostConversionAdjustment = TopocentricPoint.Origin;
                    }
                    else
                    {
                        mainMenuForm.ex.StoreCurrentXYZ(sCurrent, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                    }

                    break;

                // User choose No, do nothing
                case DialogResult.No:
                    break;
            }

            // Re-create the form
            AdjustmentsForm form = new AdjustmentsForm(mainMenuForm);
            // The form is rebuilt whatever the answer, so the list, the selection and the button
            // visibility are read again from storage.
            form.Visible = true;

            // Activate this form
            form.Activate();

            // Close this form
            DisposeAndClose();
        }

        /// <summary>
        /// Dispose and close form
        /// </summary>
        public override void DisposeAndClose()
        {
            // Dispose buttons
            if (BackButton != null)
                BackButton.Dispose();

            if (NewButton != null)
                NewButton.Dispose();

            if (DeleteButton != null)
                DeleteButton.Dispose();

            if (DetailsButton != null)
                DetailsButton.Dispose();

            if (listBox != null)
                listBox.Dispose();

            // Child controls are disposed first, then the form itself is closed and disposed.
            // Nothing on this instance should be used after this call.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion		

        /// <summary>
        /// Dispose of dialog
        /// </summary>
        /// <param name="disposing">Whether disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Form layout setup
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AdjustmentsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "AdjustmentsForm";
            this.Text = "AdjustmentsForm";
            this.ResumeLayout(false);
        }
    }
}
