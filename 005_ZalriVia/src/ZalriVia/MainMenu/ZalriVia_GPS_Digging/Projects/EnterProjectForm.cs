/*
 * Shows a summary of one project as a two-column list and sends the user to the form that edits
 * the selected row. AddControlsAndCreateObjects builds the rows from the project settings store:
 * first the height adjustment and the background map count, then rows that depend on the project's
 * digging mode. The order of these rows fixes the indices that EditButton_Pressed switches on.
 * With no projects, an empty list is drawn and the View and Info buttons are hidden. Every
 * navigation opens the next form first and then calls DisposeAndClose, which unhooks the handlers
 * and disposes the buttons, the list and the picture box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.DataBaseHandling;
using ZalriVia.ZalriViaXmlMapInfo;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.NewDocumentation;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.ProjectInfo;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.ZalriVia_DiggingModes.BasicForms.Baugrube;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects
{
    /// <summary>
    /// Derives from ProjectSetupForm, which supplies the zalriViaProjectsValues field that this
    /// class fills in and reads.
    /// </summary>
    class EnterProjectForm : ProjectSetupForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Decides where Back leads: the digging window or the projects list.
        /// </summary>
        private ToGoToWhenBackPushed toGoToWhenBackPushed;
        private PictureBoxButton BackButton;
        private PictureBoxButton EditButton;
        private PictureBoxButton ProjectButton;
        private PictureBoxButton NewButton;
        private PictureBoxButton DetailsButton;
        /// <summary>
        /// Row indices in order are 0 height adjustment, 1 background maps, 2 settings or current
        /// surface or current layer, 3 reference project or chosen line, and 4 locked flake.
        /// Indices 2 to 4 exist only for the modes that add them.
        /// </summary>
        private TwoColumnListBox listBox;
        /// <summary>
        /// Handed on unchanged to the forms opened from here.
        /// </summary>
        private ZalriViaProjectsValues.ToReturnTo toReturnTo;
        private String sProjectName;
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
            // EnterProjectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "EnterProjectForm";
            this.Text = "EnterProjectForm";
            this.ResumeLayout(false);

        }
        internal EnterProjectForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, String sProjectNameIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
        {
            // All four fields must be set before AddControlsAndCreateObjects, because it reads
            // them to build the list.
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
            this.sProjectName = sProjectNameIncoming;
            this.toReturnTo = toReturnToIncoming;
            this.AddControlsAndCreateObjects();
        }
        internal override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // zalriViaProjectsValues stays null when there are no projects. The Details and Project
            // handlers dereference it, so they are only reachable when a project exists.
            if (this.mainMenuForm.zalriViaProjectSettingsIO.NumberOfProjects > 0)
            {
                this.zalriViaProjectsValues = new ZalriViaProjectsValues(this.sProjectName, this.mainMenuForm, this.toReturnTo, this.toGoToWhenBackPushed);
            }
            // The first switch only picks the mode label for the title. A mode with no case here,
            // such as Profile, leaves the label empty, so the title becomes a space followed by
            // the project name. For Trench and a project named A7, the title is the trench label
            // followed by " A7".
            if (this.mainMenuForm.zalriViaProjectSettingsIO.NumberOfProjects > 0)
            {
                String sTitleText="";
                DiggingModes_ZalriViaGPS diggingModesZalriViaGPS = this.mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(this.sProjectName);
                switch (diggingModesZalriViaGPS)
                {
                    case DiggingModes_ZalriViaGPS.Plane:sTitleText = this.mainMenuForm.allTextStrings.Digging_ModeLevel;break;
                    case DiggingModes_ZalriViaGPS.SingleGrade:sTitleText = this.mainMenuForm.allTextStrings.Digging_ModeSingleGrade;break;
                    case DiggingModes_ZalriViaGPS.DualGrade:sTitleText = this.mainMenuForm.allTextStrings.Digging_ModeDualGrade;break;
                    case DiggingModes_ZalriViaGPS.Trench:sTitleText = this.mainMenuForm.allTextStrings.Digging_ModeTrench;break;
                    case DiggingModes_ZalriViaGPS.Baugrube: sTitleText = this.mainMenuForm.allTextStrings.Digging_ModeBaugrube; break;
                    case DiggingModes_ZalriViaGPS.Wall:sTitleText=this.mainMenuForm.allTextStrings.Digging_ModeWall;break;
                    case DiggingModes_ZalriViaGPS.TypedInLineAndPoints: sTitleText = mainMenuForm.allTextStrings.Digging_ModeMultiplePoints; break;
                    case DiggingModes_ZalriViaGPS.LandXML_Triangles:
                    case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                    case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                        sTitleText = mainMenuForm.allTextStrings.Project_LandXML;
                        break;            
                }
            
                sTitleText = sTitleText + " " + this.sProjectName;
                this.listBox = new TwoColumnListBox(this, sTitleText, this.mainMenuForm.allTextStrings.Project_NoProject, this.mainMenuForm);
                this.listBox.AddItem(this.mainMenuForm.allTextStrings.Project_HeightAdjusted);
                // Reads the stored height adjustment, flips its sign, rounds it to three decimals
                // and appends the length unit. For example, a stored 0.12345 becomes -0.12345,
                // Math.Round makes it -0.123, and that text is formatted to three decimals. The
                // project name here comes from zalriViaProjectsValues, which was built from
                // sProjectName.
                this.listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(-Convert.ToDouble(this.mainMenuForm.zalriViaProjectSettingsIO.ReadProjectHeightAdjusted(zalriViaProjectsValues.sProjectName)), 3).ToString(), 3) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                this.listBox.AddItem(this.mainMenuForm.allTextStrings.BackGroundMap_BackGroundMap);
                // Shows how many background map names the project has, not the names themselves.
                this.listBox.AddItemSecondColum(this.mainMenuForm.zalriViaProjectSettingsIO.ReadAllBackGroundMapNames(this.sProjectName).Length.ToString());
                // This switch decides how many rows follow the first two. EditButton_Pressed
                // assumes the same order, so a row added or moved here needs a matching index
                // there. LandXML_LineAndPoints, TypedInLineAndPoints and Unknown add nothing,
                // which leaves two rows.
                switch (this.mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(this.sProjectName))
                {
                    case DiggingModes_ZalriViaGPS.Plane:
                    case DiggingModes_ZalriViaGPS.SingleGrade:
                    case DiggingModes_ZalriViaGPS.DualGrade:
                    case DiggingModes_ZalriViaGPS.Trench:
                    case DiggingModes_ZalriViaGPS.Wall:
                    case DiggingModes_ZalriViaGPS.Profile:
                    case DiggingModes_ZalriViaGPS.Baugrube:
                        // The settings row carries no value; its second column is a single space.
                        this.listBox.AddItem(this.mainMenuForm.allTextStrings.Project_Settings);
                        this.listBox.AddItemSecondColum(" ");
                        break;
                    case DiggingModes_ZalriViaGPS.LandXML_Triangles:
                        // Triangle surfaces add two rows: the current surface name and the
                        // reference project.
                        this.listBox.AddItem(this.mainMenuForm.allTextStrings.Project_CurrentSurface);
                        this.listBox.AddItemSecondColum(this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentLayer(sProjectName));
                        this.listBox.AddItem(this.mainMenuForm.allTextStrings.Project_ReferenceProject);
                        // This reads the reference project of sProjectName, the project shown
                        // by this form, which need not be the current one.
                        if (this.mainMenuForm.zalriViaProjectSettingsIO.ReadUseSecondaryLayerProject(this.sProjectName))
                            this.listBox.AddItemSecondColum(this.mainMenuForm.zalriViaProjectSettingsIO.ReadUseSecondaryLayerProjectName(this.sProjectName));
                        else
                            this.listBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Project_None);
                        break;
                    case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                        // String-line projects add three rows: the current layer, the chosen line
                        // and the flake lock state.
                        this.listBox.AddItem(this.mainMenuForm.allTextStrings.Project_CurrentLayer);
                        this.listBox.AddItemSecondColum(this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentLayer(this.sProjectName));
                        this.listBox.AddItem(this.mainMenuForm.allTextStrings.Project_ChooseLine);
                        // The two-argument ReadCurrentLayer selects the entry of
                        // xmlMapInfo.stringLineLayerArray for the current layer, and the chosen
                        // line is read against that entry. The one-argument call above supplies
                        // the text shown for the layer.
                        this.listBox.AddItemSecondColum(this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentLineToReadAgainstStringLine(this.sProjectName,this.mainMenuForm.xmlMapInfo.stringLineLayerArray[this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentLayer(sProjectName, mainMenuForm)]));
                        this.listBox.AddItem(this.mainMenuForm.allTextStrings.Project_LockFlake);
                        this.listBox.AddItemSecondColum(this.mainMenuForm.zalriViaProjectSettingsIO.ReadFlakeLockedStringLine(this.sProjectName, this.mainMenuForm));
                        break;
                }
                
                // Starts with the first row, the height adjustment, selected.
                this.listBox.SelectedIndex = 0;
            }
            else
            {
                // When no project exists, the list has a blank title and no rows, and it is drawn
                // here explicitly.
                this.listBox = new TwoColumnListBox(this, "", this.mainMenuForm.allTextStrings.Project_NoProject, this.mainMenuForm);
                this.listBox.DrawListBox();
            }
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);            
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.EditButton = this.mainMenuForm.gmc.buttonMet.GetRegularViewButton(this.mainMenuForm, this);
            this.EditButton.Pressed += new EventHandler(this.EditButton_Pressed);
            // Created and wired with the scroll image, but hidden at the end of this method. The
            // New button below is hidden as well, and nothing in this class shows either button
            // again.
            this.ProjectButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 2, 1), CalriLio.PNGImageNamed.scroll(), this.mainMenuForm.allTextStrings.Project_Projects);
            this.ProjectButton.Pressed += new EventHandler(this.ProjectButton_Pressed);
            this.NewButton = this.mainMenuForm.gmc.buttonMet.GetRegularNewButton(this.mainMenuForm, this);
            this.NewButton.Pressed += new EventHandler(this.NewButton_Pressed);
            this.NewButton.Visible = false;
            this.DetailsButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), CalriLio.PNGImageNamed.scroll_information(), this.mainMenuForm.allTextStrings.Project_Info);
            this.DetailsButton.Pressed += new EventHandler(this.DetailsButton_Pressed);
            // Only the no-project branch leaves the list empty. With a project there are always at
            // least two rows, so View and Info stay visible.
            if (this.listBox.NumberOfItems == 0)
            {
                this.EditButton.Visible = false;
                this.DetailsButton.Visible = false;
            }
            this.ProjectButton.Visible = false;
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // Info opens the project information form for the same project, passing on the back
            // target and the return value this form was given.
            new ProjectInfoForm(this.mainMenuForm, this.toGoToWhenBackPushed, this.sProjectName, true, this.zalriViaProjectsValues.toReturnTo) { Visible = true }.Activate();
            this.DisposeAndClose();   
        }
        private void NewButton_Pressed(object sender, EventArgs e)
        {
            // Starts the new-project flow with ToReturnTo.EnterProject instead of the stored
            // toReturnTo, so that flow is told it came from this form.
            new MakeInZalriViaOrImportForm(new ZalriViaProjectsValues(ZalriViaProjectsValues.ToReturnTo.EnterProject, this.toGoToWhenBackPushed, this.mainMenuForm)) { Visible = true }.Activate();
            this.DisposeAndClose();
        }
        private void ProjectButton_Pressed(object sender, EventArgs e)
        {
            new ProjectsForm(this.mainMenuForm, this.zalriViaProjectsValues.toReturnTo) { Visible = true }.Activate();
            this.DisposeAndClose();
        }
        private void EditButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled first, so further clicks on it are ignored while the next form
            // is being created.
            this.Enabled = false;
            switch (listBox.SelectedIndex)
            {
                // Indices 0 and 1 behave the same for every mode. BackGroundMapForm takes the
                // project name before toGoToWhenBackPushed, unlike the other constructors here.
                case 0: new HeightOffsetForm(this.mainMenuForm, this.toGoToWhenBackPushed, this.sProjectName, this.zalriViaProjectsValues.toReturnTo) { Visible = true }.Activate();
                    this.DisposeAndClose();
                    break;
                case 1: new BackGroundMapForm(this.mainMenuForm, this.sProjectName, this.toGoToWhenBackPushed, this.toReturnTo) { Visible = true }.Activate();
                    this.DisposeAndClose();
                    break;
                case 2:
                    // Index 2 is dispatched on the mode, read again from the store.
                    // LandXML_LineAndPoints, Unknown and TypedInLineAndPoints never add an index 2
                    // row, so their case is not reached from the list.
                    DiggingModes_ZalriViaGPS diggingModesZalriViaGPS = mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(this.sProjectName);
                    switch (diggingModesZalriViaGPS)
                    {
                        case DiggingModes_ZalriViaGPS.Plane:
                        case DiggingModes_ZalriViaGPS.SingleGrade:
                        case DiggingModes_ZalriViaGPS.DualGrade:
                        case DiggingModes_ZalriViaGPS.Trench:
                        case DiggingModes_ZalriViaGPS.Profile:
                        case DiggingModes_ZalriViaGPS.Wall:
                            new EnterMadeInZalriViaProjectsForm(this.mainMenuForm, this.toGoToWhenBackPushed, this.sProjectName, this.toReturnTo) { Visible = true }.Activate();
                            this.DisposeAndClose();
                            break;
                        case DiggingModes_ZalriViaGPS.Baugrube:
                            new EnterBaugrubeForm(this.mainMenuForm, this.toGoToWhenBackPushed, this.sProjectName, this.toReturnTo, false) { Visible = true }.Activate();
                            this.DisposeAndClose();
                            break;
                        case DiggingModes_ZalriViaGPS.LandXML_Triangles:
                        case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                            // Both LandXML surface types edit their index 2 value, the current
                            // surface or the current layer, through the same layer chooser.
                            new ChooseLayerForm(this.mainMenuForm, this.toGoToWhenBackPushed, this.sProjectName, this.toReturnTo) { Visible = true }.Activate();
                            this.DisposeAndClose();
                            break;
                        case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                        case DiggingModes_ZalriViaGPS.Unknown:
                        case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:
                            break;
                    }

                    break;
                case 3:
                    // Index 3 exists only for LandXML_Triangles, where it is the reference
                    // project, and for Land_XML_StringLines, where it is the chosen line.
                    switch (mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(this.sProjectName))
                    {
                        case DiggingModes_ZalriViaGPS.LandXML_Triangles:
                            new ChooseReferenceFileForm(this.mainMenuForm, this.toGoToWhenBackPushed, this.sProjectName, this.toReturnTo) { Visible = true }.Activate();
                            this.DisposeAndClose();
                            break;
                        case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                            new ChooseLineStringLineForm(this.mainMenuForm, this.sProjectName, this.toGoToWhenBackPushed, this.toReturnTo) { Visible = true }.Activate();
                            this.DisposeAndClose();
                            break;
                    }
                    break;
                case 4:
                    // Index 4 exists only for Land_XML_StringLines, where it is the flake lock
                    // row.
                    switch (mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(this.sProjectName))
                    {
                        case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                            new LockflakeStringLineProjectForm(this.mainMenuForm, this.sProjectName, this.toGoToWhenBackPushed, this.toReturnTo) { Visible = true }.Activate();
                            this.DisposeAndClose();
                            break;
                    }
                    break;
            }
        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // DiggingWindow hands control back to the main form's digging start, and ProjectsForm
            // reopens the project list with the same toReturnTo. This form is closed afterwards in
            // both cases.
            switch (toGoToWhenBackPushed)
            {
                case ToGoToWhenBackPushed.DiggingWindow: mainMenuForm.StartRightDiggingFrom(false); break;
                case ToGoToWhenBackPushed.ProjectsForm: new ProjectsForm(this.mainMenuForm, this.toReturnTo) { Visible = true }.Activate(); break;
            }

            this.DisposeAndClose();
        }
        internal override void DisposeAndClose()
        {
            // All five handlers are removed before any control is disposed. Each is removed with a
            // fresh delegate, which matches the one that was added because delegates compare by
            // target and method. The null checks cover controls that were never created, and the
            // list box is disposed along with the buttons.
            if (this.BackButton != null)
            {                
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.EditButton != null)
            {
                this.EditButton.Pressed -= new EventHandler(this.EditButton_Pressed);
            }
            if (this.ProjectButton != null)
            {
                this.ProjectButton.Pressed -= new EventHandler(this.ProjectButton_Pressed);
            }
            if (this.NewButton != null)
            {
                this.NewButton.Pressed -= new EventHandler(this.NewButton_Pressed);
            }
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Pressed -= new EventHandler(this.DetailsButton_Pressed);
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
            if (this.ProjectButton != null)
            {
                this.ProjectButton.Dispose();
            }
            if (this.NewButton != null)
            {
                this.NewButton.Dispose();
            }
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
