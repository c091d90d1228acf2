/*
 * Lists the named points of one background map and lets the user edit a point's coordinates, add a
 * point, or return to the background map form. The constructor stores the project name, map name,
 * map data, return targets and starting row, then builds the screen. Except for the starting row,
 * these values are passed on unchanged to whichever form is opened next, so that the chain can
 * later find its way back. The list shows one row per entry of vVectorArray, labelled from
 * sNameOfPoints, and Edit reads coordinates from dVectorArray at the same index, so the three
 * arrays are treated as parallel. Each button opens its target form, shows and activates it, then
 * disposes and closes this one.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Resources;

using Microsoft.WindowsCE.Forms;
using Microsoft.WindowsMobile.DirectX.Direct3D;
using OpenNETCF.Windows.Forms;
using DataBaseOperations;
using RentaDex;
using HardwareReaders;
using MyTypes;
using ClassDefinitions;
using ClassAndTypeDefinitions;
using IxraVo;
using ZalriViaIOMethods;
using UtilityMethods;
using XmlStream;
using ShapeFiles;

using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.NewCoordinatesSystems;
using WGS84;
using ScreenOrientation;
using ZalriViaTransportLayers;
using FatalErrorUDP;
using CalriLio;

#endregion

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap
{
    /// <summary>
    /// Description of EnterBackGroundMapForm.
    /// </summary>
    internal class EnterBackGroundMapForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Passed through to every next form so that the flow can return to the right screen later.
        /// </summary>
        private ToGoToWhenBackPushed toGoToWhenBackPushed;
        private ZalriViaProjectsValues.ToReturnTo toReturnTo;
        private PictureBoxButton BackButton;
        private PictureBoxButton EditButton;
        private PictureBoxButton NewButton;
        private PictureBoxButton BackGroundMapButton;
        private OneColumnListBox listBox;
        /// <summary>
        /// Row to select when the screen opens; it is applied only when the list has at least one
        /// row.
        /// </summary>
        private int iSelectedIndexToStart;
        /// <summary>
        /// The map's points: vVectorArray sets the row count, sNameOfPoints gives the row labels
        /// and dVectorArray the coordinates shown for editing.
        /// </summary>
        private ZalriViaBackGroundMapStruct zalriViaBackGroundMap;
        private string sProjectName;
        private string sBackGroundMapName;
        /// <summary>
        ///  Clean up any resources being used.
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
        internal EnterBackGroundMapForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectNameIncoming, string sBackGroundMapNameIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming,  int iSelectedIndexToStartIncoming)
        {
            InitializeComponent();

            // All state is stored before AddControlsAndCreateObjects, because building the list
            // reads the map data, the map name and the starting row.
            iSelectedIndexToStart = iSelectedIndexToStartIncoming;
            zalriViaBackGroundMap = zalriViaBackGroundMapIncoming;
            toReturnTo = toReturnToIncoming;

            this.mainMenuForm = mainMenuFormIncoming;

            this.toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
            sProjectName = sProjectNameIncoming;
            sBackGroundMapName = sBackGroundMapNameIncoming;
            AddControlsAndCreateObjects();
        }
        override internal void AddControlsAndCreateObjects()
        {

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // Draws the form tracking text for the current machine mode onto the form's graphics.
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);
            this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);

            this.EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            this.EditButton.Pressed += new EventHandler(this.EditButton_Pressed);

            this.NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm,this);
            this.NewButton.Pressed += new EventHandler(this.NewButton_Pressed);

            // The background map button gets a text and an image and is placed in the shared
            // bottom-left button layout, but it is hidden again at the end of this method.
            this.BackGroundMapButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 2, 1), PNGImageNamed.history(), mainMenuForm.allTextStrings.BackGroundMap_BackGroundMap);
            this.BackGroundMapButton.Pressed += new EventHandler(this.BackGroundMapButton_Pressed);

            this.listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Project_Coordinates + " " + sBackGroundMapName, mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);
            // The count comes from vVectorArray while the labels come from sNameOfPoints, so
            // sNameOfPoints needs at least as many entries. For example, 3 vectors and 2 names
            // throws on the third row.
            for (int iii = 0; iii < zalriViaBackGroundMap.vVectorArray.Length; iii++)
            {
                listBox.AddItem(zalriViaBackGroundMap.sNameOfPoints[iii]);
            }

            // With rows, the stored starting row is selected; with none, the empty list is drawn
            // directly, and Edit later returns at once.
            if (listBox.NumberOfItems > 0)
            {
                listBox.SelectedIndex = iSelectedIndexToStart;
            }
            else
            {
                listBox.DrawListBox();
            }

            // The button stays created and wired, but it is not shown on this screen.
            BackGroundMapButton.Visible = false;
        }
        void BackGroundMapButton_Pressed(object sender, EventArgs e)
        {
            // Leads to the same background map form as Back, with the same pass-through values.
            Form NewForm = new BackGroundMapForm(mainMenuForm, sProjectName, toGoToWhenBackPushed, toReturnTo); NewForm.Visible = true; NewForm.Activate(); DisposeAndClose();
        }
        /// <summary>
        /// Opens the coordinate editor for the selected point with X, Y and Z rounded to three
        /// decimals, e.g. 6543210.12345 becomes "6543210.123". It does nothing when no row is
        /// selected, and assumes that dVectorArray has an entry at the selected index.
        /// </summary>
        void EditButton_Pressed(object sender, EventArgs e)
        {
            if (listBox.NumberOfItems == 0 || listBox.SelectedIndex < 0)
            {
                return;
            }
            string xstring, ystring, zstring;
            // Each coordinate is rounded with Math.Round before being formatted, so the editor
            // receives at most three decimals even where formatting alone would keep more.
            double Value = Math.Round(zalriViaBackGroundMap.dVectorArray[listBox.SelectedIndex].X, 3);
            xstring = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Value.ToString(), 3);
            double Value2 = Math.Round(zalriViaBackGroundMap.dVectorArray[listBox.SelectedIndex].Y, 3);
            ystring = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Value2.ToString(), 3);

            double Value3 = Math.Round(zalriViaBackGroundMap.dVectorArray[listBox.SelectedIndex].Z, 3);
            zstring = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Value3.ToString(), 3);

            // The editor opens with focus on the X box in regular coordinate mode. It receives the
            // whole map, the selected row and the ChangeCoordinateExisting call type, plus the
            // project name and return targets.
            Form NewForm = new SetBackGroundMapCoordinateForm(mainMenuForm, xstring, ystring, zstring, CoordinateCalculatorForm.TextBoxFocus.XTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate, sProjectName, toGoToWhenBackPushed, toReturnTo, zalriViaBackGroundMap, listBox.SelectedIndex, TypeOfCallBackGroundMap.ChangeCoordinateExisting); NewForm.Visible = true; NewForm.Activate(); DisposeAndClose();
        }
        void NewButton_Pressed(object sender, EventArgs e)
        {
            // New passes the map with the AddCoordinateExisting call type and no row index, unlike
            // Edit.
            Form NewForm = new ChooseHowToGetCoordinateBackGroundMapForm(mainMenuForm, sProjectName, toGoToWhenBackPushed, toReturnTo, zalriViaBackGroundMap, TypeOfCallBackGroundMap.AddCoordinateExisting); NewForm.Visible = true; NewForm.Activate(); DisposeAndClose();
        }
        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Back goes to the background map form for this project, carrying the same return
            // targets.
            Form NewForm = new BackGroundMapForm(mainMenuForm, sProjectName, toGoToWhenBackPushed, toReturnTo); NewForm.Visible = true; NewForm.Activate(); DisposeAndClose();
        }
        override internal void DisposeAndClose()
        {
            // The Pressed handlers are detached before the controls are disposed, and the shared
            // helper closes and disposes the form at the end.
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.EditButton != null)
            {
                this.EditButton.Pressed -= new EventHandler(this.EditButton_Pressed);
            }
            if (this.BackGroundMapButton != null)
            {
                this.BackGroundMapButton.Pressed -= new EventHandler(this.BackGroundMapButton_Pressed);
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.EditButton != null)
            {
                this.EditButton.Dispose();
            }
            if (this.BackGroundMapButton != null)
            {
                this.BackGroundMapButton.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }


            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
