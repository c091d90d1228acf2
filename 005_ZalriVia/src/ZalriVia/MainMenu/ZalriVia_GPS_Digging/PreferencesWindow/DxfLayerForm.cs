/*
 * Lets the user switch each DXF layer of the digging view on or off. A yes/no list is filled from
 * diggingForm's layer names and visibility flags, and two buttons set every row on or off at once.
 * Nothing changes in the digging view until the back button is pressed. It then copies each row
 * back into dxfLayersVisible, stores it for the current project, marks the ground for redraw and
 * closes this form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using ZalriVia.BaseClasses;
using ZalriVia.CloseForm;

using ZalriVia.Heightalarm;
using ZalriVia.GraphicClasses;

using ZalriViaIOMethodsCE;
using ZalriVia.MapFileIO;
using ZalriVia.TextStrings;

using ZalriVia.MainMenu.Digging;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow {
    partial class DxfLayerForm : ZalriViaForm {

        PictureBoxButton BackButton;

        PictureBoxButton selectAllButton;
        PictureBoxButton deselectAllButton;

        /// <summary>
        /// One row per layer, added in the order of the dxfLayers array, so row i belongs to
        /// dxfLayers[i].
        /// </summary>
        YesNoTabelClass yesNoLabelClass;

        /// <summary>
        /// Owns the layer name and visibility arrays; they are read to build the list and written
        /// on return.
        /// </summary>
        ZalriVia_GPS_DiggingForm diggingForm;

        internal DxfLayerForm(MainMenuForm mainMenuFormIncoming, ZalriVia_GPS_DiggingForm diggingForm) {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            // Must be assigned before AddControlsAndCreateObjects, because
            // ShowYesNoListBoxSettings reads the layers through it.
            this.diggingForm = diggingForm;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Used when this form is closed
        /// </summary>
        internal override void DisposeAndClose() {

            // Null checks let closing go ahead even if not every member was created.
            if (BackButton != null) {
                BackButton.Dispose();
            }

            if (yesNoLabelClass != null) {
                yesNoLabelClass.Dispose();
            }

            if (BackButton != null) {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (BackButton != null) {
                BackButton.Dispose();
            }



            if (selectAllButton != null) {
                selectAllButton.Pressed -= new EventHandler(selectAllButton_Pressed);
            }

            if (selectAllButton != null) {
                selectAllButton.Dispose();
            }

            if (deselectAllButton != null) {
                deselectAllButton.Pressed -= new EventHandler(deselectAllButton_Pressed);
            }

            if (deselectAllButton != null) {
                deselectAllButton.Dispose();
            }




            if (yesNoLabelClass != null) {
                yesNoLabelClass.Dispose();
            }

            // The form itself is closed and disposed after its members.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        internal override void AddControlsAndCreateObjects() {

            try {
                // Window settings are applied before any button, label or list is created on the
                // form.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();
                LabelSettings();
                ShowYesNoListBoxSettings();
             
            } catch (OutOfMemoryException exception) {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();

                exception.ToString();
                AddControlsAndCreateObjects();
            }
        } //end method

        void ButtonSettings() {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            // The off button shows a crossed-out check picture and the Digging_Off text.
            deselectAllButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                                                                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1),
                                                                mainMenuForm.gmc.graphBitmapMet.GetPictureWithCross(CalriLio.PNGImageNamed.check_128x128()), "");
            deselectAllButton.ChangeText(mainMenuForm.allTextStrings.Digging_Off);
            deselectAllButton.Pressed += new EventHandler(deselectAllButton_Pressed);

            selectAllButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            selectAllButton.ChangeText(mainMenuForm.allTextStrings.Digging_On);
            selectAllButton.Pressed += new EventHandler(selectAllButton_Pressed);
        } //end method

        void selectAllButton_Pressed(object sender, EventArgs e) {
            // Changes only the list rows; the digging view is updated on back.
            yesNoLabelClass.SetAllItems(true);
        }

        void deselectAllButton_Pressed(object sender, EventArgs e) {
            yesNoLabelClass.SetAllItems(false);
        }

        private void BackButton_Pressed(object sender, EventArgs e) {
            // Walks the rows by index, relying on them matching dxfLayers in count and order. For
            // example, with three layers, rows 0 to 2 set dxfLayersVisible[0] to [2], and each
            // flag is stored under its layer name for the current project.
            for (int iCounter = 0; iCounter < yesNoLabelClass.NumberOfItems; iCounter++) {
                diggingForm.drawImageClass.gpsGetInfo.dxfLayersVisible[iCounter] = yesNoLabelClass.ReturnItemBool(iCounter);
                mainMenuForm.zalriViaProjectSettingsIO.StoreDXFLayerVisible(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, diggingForm.drawImageClass.gpsGetInfo.dxfLayers[iCounter], yesNoLabelClass.ReturnItemBool(iCounter));
            }//end for

            // Makes the digging view redraw the ground next time, so the new layer visibility
            // shows.
            diggingForm.drawImageClass.redrawGroundNextTime = true;

            // The digging view is brought forward before this form is closed.
            diggingForm.BringToFront();
            DisposeAndClose();
        } //end method  

        private void ShowYesNoListBoxSettings() {
            yesNoLabelClass = new YesNoTabelClass(this, "", mainMenuForm.allTextStrings.Project_Layer, mainMenuForm.allTextStrings.Digging_Off, mainMenuForm);

            // Each row starts with the layer's current visibility flag.
            for (int iCounter = 0; iCounter < diggingForm.drawImageClass.gpsGetInfo.dxfLayers.Length; iCounter++) {
                yesNoLabelClass.AddItem(diggingForm.drawImageClass.gpsGetInfo.dxfLayers[iCounter], diggingForm.drawImageClass.gpsGetInfo.dxfLayersVisible[iCounter]);
            } //end for

            yesNoLabelClass.DrawListBox();
        } //end method

        void LabelSettings() {
            // Draws the current machine's mode at the form's side and top offsets.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f, new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
        }//end method
    }
}
