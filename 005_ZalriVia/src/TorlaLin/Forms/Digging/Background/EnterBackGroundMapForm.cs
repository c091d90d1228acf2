/*
 * Shows the named points of an existing background map and routes to editing a point, adding a
 * point or returning to the map overview. The caller passes in the map struct and the row to
 * preselect; ChooseHowToGetCoordinateBackGroundMapForm, for one, passes row 0 when Back is pressed
 * there. Edit sends the selected coordinate, rounded to three decimals, to the coordinate entry
 * form together with its index, while New starts the choose-how wizard in add mode with the same
 * struct. Every route shows the next form before this one is disposed.
 */
using System;
using ZalriVia;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Calculators;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using TorlaLin.Structs;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap;

namespace TorlaLin.Forms.Digging.Background
{
    public class EnterBackGroundMapForm : ZalriViaForm
    {
        private ToGoToWhenBackPushed toGoToWhenBackPushed;
        private ZalriViaProjectsValues.ToReturnTo toReturnTo;
        private PictureBoxButton BackButton;
        private PictureBoxButton EditButton;
        private PictureBoxButton NewButton;
        private PictureBoxButton BackGroundMapButton;
        private OneColumnListBox listBox;
        /// <summary>
        /// Row selected when the list opens; it is applied only if the map has at least one point.
        /// </summary>
        private readonly int iSelectedIndexToStart;
        /// <summary>
        /// Map being viewed: vVectorArray sets the number of rows, sNameOfPoints gives their text
        /// and dVectorArray gives the values sent to the editor.
        /// </summary>
        private readonly ZalriViaBackGroundMapStruct zalriViaBackGroundMap;
        private readonly string sProjectName;
        private readonly string sBackGroundMapName;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public EnterBackGroundMapForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectNameIncoming, 
            string sBackGroundMapNameIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming, int iSelectedIndexToStartIncoming)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            iSelectedIndexToStart = iSelectedIndexToStartIncoming;
            zalriViaBackGroundMap = zalriViaBackGroundMapIncoming;
            toReturnTo = toReturnToIncoming;
            mainMenuForm = mainMenuFormIncoming;
            toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
            sProjectName = sProjectNameIncoming;
            sBackGroundMapName = sBackGroundMapNameIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            EditButton.Pressed += EditButton_Pressed;
            NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
            NewButton.Pressed += NewButton_Pressed;
            // Built and wired like the other buttons, then hidden at the end of setup.
            BackGroundMapButton =
                mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                    mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 2, 1),
                    ImageFileRetriever.history(),
                    mainMenuForm.allTextStrings.BackGroundMap_BackGroundMap);
            BackGroundMapButton.Pressed += BackGroundMapButton_Pressed;

            listBox = new OneColumnListBox(this,
                mainMenuForm.allTextStrings.Project_Coordinates + " " + sBackGroundMapName,
                mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);

            // The row count follows vVectorArray while the labels come from sNameOfPoints, so the
            // names array must hold at least as many entries; row i stands for point i.
            for (var i = 0; i < zalriViaBackGroundMap.vVectorArray.Length; i++)
                listBox.AddItem(zalriViaBackGroundMap.sNameOfPoints[i]);

            // The starting index is applied only to a non-empty list; an empty map only draws the
            // list, with no selection set.
            if (listBox.NumberOfItems > 0)
                listBox.SelectedIndex = iSelectedIndexToStart;
            else
                listBox.DrawListBox();
            BackGroundMapButton.Visible = false;
        }

        private void BackGroundMapButton_Pressed(object sender, EventArgs e)
        {
            var tempForm = new BackGroundMapForm(mainMenuForm, sProjectName, toGoToWhenBackPushed, toReturnTo);
            tempForm.Visible = true;
            tempForm.Activate();
            DisposeAndClose();
        }

        private void EditButton_Pressed(object sender, EventArgs e)
        {
            // An empty map has no row selected, and there is nothing to edit.
            if (listBox.SelectedIndex < 0)
            {
                return;
            }
            // Each axis is rounded to three decimals before formatting, so an X of 12.34567
            // becomes 12.346; ToString uses the current culture, so the decimal separator follows
            // the device settings.
            var tempXString = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                System.Math.Round(zalriViaBackGroundMap.dVectorArray[listBox.SelectedIndex].X, 3).ToString(), 3);
            var tempYString = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                System.Math.Round(zalriViaBackGroundMap.dVectorArray[listBox.SelectedIndex].Y, 3).ToString(), 3);
            var tempZString = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                System.Math.Round(zalriViaBackGroundMap.dVectorArray[listBox.SelectedIndex].Z, 3).ToString(), 3);

            // The selected index and ChangeCoordinateExisting identify which stored coordinate the
            // entry form is changing, with input starting in the X box.
            var tempForm = new SetBackGroundMapCoordinateForm(mainMenuForm, tempXString, tempYString, tempZString,
                CoordinateCalculatorForm.TextBoxFocus.XTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate, sProjectName,
                toGoToWhenBackPushed, toReturnTo, zalriViaBackGroundMap, listBox.SelectedIndex,
                TypeOfCallBackGroundMap.ChangeCoordinateExisting);

            tempForm.Visible = true;
            tempForm.Activate();
            DisposeAndClose();
        }

        private void NewButton_Pressed(object sender, EventArgs e)
        {
            // AddCoordinateExisting makes the chooser hide Save and send its Back button to this
            // list at row 0.
            var tempForm = new ChooseHowToGetCoordinateBackGroundMapForm(mainMenuForm, sProjectName,
                toGoToWhenBackPushed, toReturnTo, zalriViaBackGroundMap, TypeOfCallBackGroundMap.AddCoordinateExisting);
            tempForm.Visible = true;
            tempForm.Activate();
            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Back and the hidden map button both return to the background map overview.
            var tempForm = new BackGroundMapForm(mainMenuForm, sProjectName, toGoToWhenBackPushed, toReturnTo);
            tempForm.Visible = true;
            tempForm.Activate();
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            // Detaches the handlers, disposes the controls and the drawn picture box, then closes
            // the form.
            if (BackButton != null) BackButton.Pressed -= BackButton_Pressed;
            if (EditButton != null) EditButton.Pressed -= EditButton_Pressed;
            if (BackGroundMapButton != null) BackGroundMapButton.Pressed -= BackGroundMapButton_Pressed;

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (EditButton != null)
                EditButton.Dispose();
            if (BackGroundMapButton != null)
                BackGroundMapButton.Dispose();
            if (listBox != null)
                listBox.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases only the designer container; the other controls are released in
            // DisposeAndClose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // EnterBackGroundMapForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "EnterBackGroundMapForm";
            this.Text = "EnterBackGroundMapForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
