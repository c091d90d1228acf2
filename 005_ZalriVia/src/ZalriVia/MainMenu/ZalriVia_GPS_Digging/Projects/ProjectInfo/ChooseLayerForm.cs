/*
 * Lets the user pick a project's active layer from the map information held by mainMenuForm. When
 * the digging mode is LandXML_Triangles the list shows surfaces; otherwise it shows string-line
 * layers. The stored current layer is preselected if its name is found. Use writes the chosen name
 * back as the current layer, refreshes the string lines when the current project is in
 * Land_XML_StringLines mode, and shows a confirmation form. Back opens EnterProjectForm and
 * disposes this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses.NewGraphicClasses.ScaleObjects.Ruler;
using ZalriVia.GraphicClasses;

using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.ZalriViaFunctions.SurraundingMap;

using IxraVo.Line;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses.ScaleObjects.Ruler.DigProgRuler;
using IxraVo.Vector;

using ImportLocalisationFormXML;


namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.ProjectInfo
{
    class ChooseLayerForm : ZalriViaForm
    {
        /// <summary>
        /// Replaced by the constructor and passed on unchanged to EnterProjectForm and to the new
        /// ChooseLayerForm created on Use.
        /// </summary>
        private ZalriViaProjectsValues.ToReturnTo toReturnTo = ZalriViaProjectsValues.ToReturnTo.EnterProject;
        ToGoToWhenBackPushed toGoToWhenBackPushed;

        PictureBoxButton BackButton;
        PictureBoxButton UseButton;

        OneColumnListBox listBox;

        String sProjectName;

        System.ComponentModel.IContainer components = null;

        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        internal ChooseLayerForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectNameIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            toReturnTo = toReturnToIncoming;

            toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;

            sProjectName = sProjectNameIncoming;

            // Runs after the fields are set, because it reads sProjectName to decide and fill the
            // list.
            AddControlsAndCreateObjects();
        }
        #endregion
        #region AddControlsAndCreateObjects
        internal override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                Graphics_ZalriViaForm, this.mainMenuForm);
            BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            UseButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(this.mainMenuForm, this);
            UseButton.Pressed += new EventHandler(UseButton_Pressed);

            NewProjects.HelpClasses.XML_Map_Info xmlMapInfo = mainMenuForm.xmlMapInfo;
            // This check only sets the list heading; the same check below decides which array
            // fills the list.
            if (mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(sProjectName) == DiggingModes_ZalriViaGPS.LandXML_Triangles)
            {
                listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Project_Surface,
                    mainMenuForm.allTextStrings.Project_NoLayers, this.mainMenuForm);
            }
            else
            {
                listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Project_Layer,
                    mainMenuForm.allTextStrings.Project_NoLayers, this.mainMenuForm);
            }


            String currentLayerName = mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentLayer(sProjectName);
            Boolean diggingModeFound = false;

            if (mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(sProjectName) == DiggingModes_ZalriViaGPS.LandXML_Triangles)
            {
                // Names are compared exactly with the stored layer name. If several entries match,
                // the last one ends up as ChosenItem, because the loop does not stop at the first
                // match.
                for (int a = 0; a < xmlMapInfo.surfaceArray.Length; a++)
                {
                    listBox.AddItem(xmlMapInfo.surfaceArray[a].Name);
                    if (xmlMapInfo.surfaceArray[a].Name == currentLayerName)
                    {
                        diggingModeFound = true;
                        listBox.ChosenItem = a;
                    }
                }
            }
            else
            {
                for (int a = 0; a < xmlMapInfo.stringLineLayerArray.Length; a++)
                {
                    listBox.AddItem(xmlMapInfo.stringLineLayerArray[a].sName);
                    if (xmlMapInfo.stringLineLayerArray[a].sName == currentLayerName)
                    {
                        diggingModeFound = true;
                        listBox.ChosenItem = a;
                    }
                }
            }

            // With entries, the stored layer's index is selected, or index 0 if it was not found.
            // With no entries, no index is selected and the list box is only drawn.
            if (listBox.NumberOfItems > 0)
            {
                if (diggingModeFound)
                {
                    listBox.SelectedIndex = listBox.ChosenItem;
                }
                else
                {
                    listBox.SelectedIndex = 0;
                }
            }
            else
            {
                listBox.DrawListBox();
            }
        }


        void UseButton_Pressed(object sender, EventArgs e)
        {
            // An empty list makes Use do nothing, so ItemName is never called without an entry.
            if (listBox.NumberOfItems <= 0)
            {
                return;
            }
            // The layer is stored under sProjectName, while the digging mode checked below is read
            // for CurrentProject.
            this.mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentLayer(sProjectName, listBox.ItemName(listBox.SelectedIndex));


            // A new instance of this form with the same settings is created and handed to the
            // confirmation form.
            ChooseLayerForm thisForm = new ChooseLayerForm(this.mainMenuForm, this.toGoToWhenBackPushed, this.sProjectName, this.toReturnTo);
             DiggingModes_ZalriViaGPS diggingmode = this.mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
             if (diggingmode == DiggingModes_ZalriViaGPS.Land_XML_StringLines){
                 // Only string-line mode triggers this refresh, and it runs after the new layer
                 // has been stored.
                 this.mainMenuForm.SetStringLinesToCalcFromWithRightLayer();
             }
            new TellThingsHaveBeenChosenForm(this, thisForm, this.mainMenuForm,listBox.ItemName(listBox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose){Visible=true}.Activate();
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            GoToEnterProjectAndClose();
        }
        private void GoToEnterProjectAndClose()
        {
            // The next form is shown before this one is disposed.
            new EnterProjectForm(this.mainMenuForm, toGoToWhenBackPushed,
                                              this.sProjectName, this.toReturnTo) { Visible = true }.Activate();
            DisposeAndClose();
        }

        #endregion
        #region DisposeAndClose
        internal override void DisposeAndClose()
        {
            // Handlers are removed first, then the picture box, buttons and list box are disposed,
            // and the form is closed last.
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (this.UseButton != null)
            {
                UseButton.Pressed -= new EventHandler(UseButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.BackButton != null)
            {
                BackButton.Dispose();
            }
            if (UseButton != null)
            {
                UseButton.Dispose();
            }
            if (listBox != null)
            {
                listBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ChooseLayerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseLayerForm";
            this.Text = "ChooseLayerForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
