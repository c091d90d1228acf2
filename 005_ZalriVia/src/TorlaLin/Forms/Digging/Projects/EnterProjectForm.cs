/*
 * Shows the settings summary of one digging project as a two-column list and sends the user to the
 * form that edits the selected row. Building the list reads the project's mode, height adjustment,
 * background map count and mode-specific entries from the project settings store on mainMenuForm.
 * The edit handler reads the mode again and must map row indexes in the same order the rows were
 * added. Each navigation handler opens the next form, passing on the project name and both return
 * targets, then closes this form through DisposeAndClose, which unhooks and disposes every button
 * and the list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Background;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;

namespace TorlaLin.Forms.Digging.Projects
{
	/// <summary>Summary description for EnterProjectForm.</summary>
	public class EnterProjectForm : ProjectSetupForm
	{
		/// <summary>
		/// Chooses where Back leads (projects list or digging window) and is passed unchanged to
		/// every form opened from here, so those forms can return the same way.
		/// </summary>
		private ToGoToWhenBackPushed toGoToWhenBackPushed;

		private PictureBoxButton BackButton;

		private PictureBoxButton EditButton;

		private PictureBoxButton ProjectButton;

		private PictureBoxButton NewButton;

		private PictureBoxButton DetailsButton;

		private TwoColumnListBox listBox;

		/// <summary>
		/// Handed to each child form so the chain of forms can return to the same place.
		/// </summary>
		private ZalriViaProjectsValues.ToReturnTo toReturnTo;

		/// <summary>
		/// Key for every settings read in this form; all rows describe this one project.
		/// </summary>
		private string sProjectName;

		private IContainer components;

		public EnterProjectForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectNameIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
			sProjectName = sProjectNameIncoming;
			toReturnTo = toReturnToIncoming;
			// Must run after the fields above are set, since building the list and buttons reads
			// mainMenuForm, the project name and both return targets.
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			// zalriViaProjectsValues is created only when at least one project exists; with zero
			// projects the else branch below shows an empty list instead.
			if (mainMenuForm.zalriViaProjectSettingsIO.NumberOfProjects > 0)
				zalriViaProjectsValues = new ZalriViaProjectsValues(sProjectName, mainMenuForm, toReturnTo, toGoToWhenBackPushed);

			if (mainMenuForm.zalriViaProjectSettingsIO.NumberOfProjects > 0)
			{
				var modeString = "";

				// Header text is the mode's localized name, a space, then the project name, so a
				// Trench project "A" gives the trench mode text followed by " A". The three
				// LandXML modes share one label, and a mode with no case here, such as Profile,
				// leaves modeString empty so the header starts with the space.
				switch (mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(sProjectName))
				{
					case DiggingModes_ZalriViaGPS.Plane: modeString = mainMenuForm.allTextStrings.Digging_ModeLevel; break;
					case DiggingModes_ZalriViaGPS.SingleGrade: modeString = mainMenuForm.allTextStrings.Digging_ModeSingleGrade; break;
					case DiggingModes_ZalriViaGPS.DualGrade: modeString = mainMenuForm.allTextStrings.Digging_ModeDualGrade; break;
					case DiggingModes_ZalriViaGPS.Trench: modeString = mainMenuForm.allTextStrings.Digging_ModeTrench; break;
					case DiggingModes_ZalriViaGPS.Baugrube: modeString = mainMenuForm.allTextStrings.Digging_ModeBaugrube; break;
					case DiggingModes_ZalriViaGPS.Wall: modeString = mainMenuForm.allTextStrings.Digging_ModeWall; break;
					case DiggingModes_ZalriViaGPS.TypedInLineAndPoints: modeString = mainMenuForm.allTextStrings.Digging_ModeMultiplePoints; break;
					case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
					case DiggingModes_ZalriViaGPS.LandXML_Triangles:
					case DiggingModes_ZalriViaGPS.Land_XML_StringLines: modeString = mainMenuForm.allTextStrings.Project_LandXML; break;
				}

				modeString = modeString + " " + sProjectName;

				listBox = new TwoColumnListBox(this, modeString, mainMenuForm.allTextStrings.Project_NoProject,
					mainMenuForm);

				// Rows 0 and 1 exist in every mode; EditButton_Pressed relies on row 0 being the
				// height and row 1 the background maps.
				listBox.AddItem(mainMenuForm.allTextStrings.Project_HeightAdjusted);
				// The stored height is converted to double, negated and rounded to three decimals
				// before formatting with the length unit, so a stored 0.1234 is shown as -0.123
				// followed by the unit text.
				listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(-Convert.ToDouble(
					mainMenuForm.zalriViaProjectSettingsIO.ReadProjectHeightAdjusted(zalriViaProjectsValues.sProjectName)), 
						3).ToString(), 3) +
						mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

				listBox.AddItem(mainMenuForm.allTextStrings.BackGroundMap_BackGroundMap);
				// The second column shows how many background map names are stored for the
				// project, not the names themselves.
				listBox.AddItemSecondColum(mainMenuForm.zalriViaProjectSettingsIO.ReadAllBackGroundMapNames(sProjectName).Length.ToString());
				
				// Rows from index 2 depend on the mode: seven grid modes add one Settings row with
				// a blank value, LandXML_Triangles adds surface and reference-project rows,
				// Land_XML_StringLines adds layer, line and lock rows, and any other mode adds
				// nothing, so its list ends at row 1.
				switch (mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(sProjectName))
				{
					case DiggingModes_ZalriViaGPS.Trench:
					case DiggingModes_ZalriViaGPS.Plane:
					case DiggingModes_ZalriViaGPS.SingleGrade:
					case DiggingModes_ZalriViaGPS.DualGrade:
					case DiggingModes_ZalriViaGPS.Profile:
					case DiggingModes_ZalriViaGPS.Wall:
					case DiggingModes_ZalriViaGPS.Baugrube:
						listBox.AddItem(mainMenuForm.allTextStrings.Project_Settings);
						listBox.AddItemSecondColum(" ");
						break;
					case DiggingModes_ZalriViaGPS.LandXML_Triangles:
						listBox.AddItem(mainMenuForm.allTextStrings.Project_CurrentSurface);
						listBox.AddItemSecondColum((mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentLayer(sProjectName)));
						listBox.AddItem(mainMenuForm.allTextStrings.Project_ReferenceProject);

						// The reference column shows the secondary project's name only when its
						// use is switched on, otherwise the localized "none" text.
						if (mainMenuForm.zalriViaProjectSettingsIO.ReadUseSecondaryLayerProject(
							sProjectName))
						{
							listBox.AddItemSecondColum(mainMenuForm.zalriViaProjectSettingsIO.ReadUseSecondaryLayerProjectName(
								sProjectName));
						}
						else
						{
							listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
						}
						break;
					case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
						listBox.AddItem(mainMenuForm.allTextStrings.Project_CurrentLayer);
						listBox.AddItemSecondColum(mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentLayer(sProjectName));
						listBox.AddItem(mainMenuForm.allTextStrings.Project_ChooseLine);

						// The overload of ReadCurrentLayer that takes mainMenuForm is used as an
						// index into stringLineLayerArray, and the project's current line is read
						// against that layer.
						listBox.AddItemSecondColum(
								mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentLineToReadAgainstStringLine(
						sProjectName,
						mainMenuForm.xmlMapInfo.stringLineLayerArray[
						mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentLayer(
							sProjectName,
							mainMenuForm)]));

						listBox.AddItem(mainMenuForm.allTextStrings.Project_LockFlake);
							listBox.AddItemSecondColum(mainMenuForm.zalriViaProjectSettingsIO.ReadFlakeLockedStringLine(sProjectName,
								mainMenuForm));

						break;
				}

				// Starts with the first row selected so the Edit handler gets a valid index.
				listBox.SelectedIndex = 0;

			}
			else
			{
				// With no projects the list gets an empty header and only the no-project text, and
				// it is drawn explicitly here.
				listBox = new TwoColumnListBox(this, "", mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);
				listBox.DrawListBox();
			}

			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
				Graphics_ZalriViaForm, mainMenuForm);


			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += BackButton_Pressed;

			EditButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
			EditButton.Pressed += EditButton_Pressed;

			ProjectButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
				mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 2, 1), ImageFileRetriever.scroll(),
				mainMenuForm.allTextStrings.Project_Projects);

			ProjectButton.Pressed += ProjectButton_Pressed;

			NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
			NewButton.Pressed += NewButton_Pressed;
			// New is created and hooked up but kept hidden on this form; ProjectButton is hidden
			// the same way at the end of this method.
			NewButton.Visible = false;

			DetailsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
				mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), ImageFileRetriever.scroll_information(),
				mainMenuForm.allTextStrings.Project_Info);

			DetailsButton.Pressed += DetailsButton_Pressed;

			// Hiding Edit and Details when the list has no rows leaves Back as the usable button,
			// since both act on a selected project row.
			if (listBox.NumberOfItems == 0)
			{
				EditButton.Visible = false;
				DetailsButton.Visible = false;
			}

			ProjectButton.Visible = false;
		}

		private void DetailsButton_Pressed(object sender, EventArgs e)
		{
			// Opens the info form for the same project with its flag set to true, then closes this
			// form.
			new ProjectInfoForm(mainMenuForm, toGoToWhenBackPushed, sProjectName, true, zalriViaProjectsValues.toReturnTo) { Visible = true }.Activate();
			DisposeAndClose();
		}

		private void NewButton_Pressed(object sender, EventArgs e)
		{
			// Starts the create-or-import flow with fresh project values whose return target is
			// EnterProject.
			new MakeInZalriViaOrImportForm(new ZalriViaProjectsValues(ZalriViaProjectsValues.ToReturnTo.EnterProject,
				toGoToWhenBackPushed, mainMenuForm)) { Visible = true }.Activate();
			DisposeAndClose();
		}

		private void ProjectButton_Pressed(object sender, EventArgs e)
		{
			new ProjectsForm(mainMenuForm, zalriViaProjectsValues.toReturnTo) { Visible = true }.Activate();

			DisposeAndClose();
		}

		private void EditButton_Pressed(object sender, EventArgs e)
		{
			// Disabled at once so a second press cannot open a second form while the next one is
			// being built.
			Enabled = false;
			var buttonNumber = listBox.SelectedIndex;

			// Cases follow the row order built in AddControlsAndCreateObjects: 0 height offset, 1
			// background maps, 2 the mode's settings or layer choice, 3 reference file or string
			// line, 4 lock flake.
			switch (buttonNumber)
			{
				case 0:
					new HeightOffsetForm(mainMenuForm, toGoToWhenBackPushed, sProjectName, zalriViaProjectsValues.toReturnTo) { Visible = true }.Activate();
					DisposeAndClose();
					break;
				case 1:
					new BackGroundMapForm(mainMenuForm, sProjectName, toGoToWhenBackPushed, toReturnTo) { Visible = true }.Activate();
					DisposeAndClose();
					break;
				case 2:
					
						var digMode = mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(sProjectName);
						// TypedInLineAndPoints, LandXML_LineAndPoints and Unknown have no row 2
						// action; Baugrube has its own entry form, while the other grid modes
						// share EnterMadeInZalriViaProjectsForm.
						switch (digMode)
						{
							case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:
							case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
							case DiggingModes_ZalriViaGPS.Unknown:
							default: break;

							case DiggingModes_ZalriViaGPS.Trench:
							case DiggingModes_ZalriViaGPS.Plane:
							case DiggingModes_ZalriViaGPS.SingleGrade:
							case DiggingModes_ZalriViaGPS.DualGrade:
							case DiggingModes_ZalriViaGPS.Profile:
							case DiggingModes_ZalriViaGPS.Wall:
								new EnterMadeInZalriViaProjectsForm(mainMenuForm, toGoToWhenBackPushed, sProjectName, toReturnTo) { Visible = true }.Activate(); 
							DisposeAndClose();  
								break;
							
							case DiggingModes_ZalriViaGPS.Baugrube:
								new EnterBaugrubeForm(mainMenuForm, toGoToWhenBackPushed, sProjectName, toReturnTo, false) { Visible = true }.Activate(); 
							DisposeAndClose();  
								break;
							case DiggingModes_ZalriViaGPS.LandXML_Triangles:
							case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
								new ChooseLayerForm(mainMenuForm, toGoToWhenBackPushed, sProjectName, toReturnTo) { Visible = true }.Activate();
								DisposeAndClose();
								break;
						}

						break;
				case 3:
					// Row 3 exists only for the two LandXML modes handled here.
					switch (mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(sProjectName))
					{
						case DiggingModes_ZalriViaGPS.LandXML_Triangles:
							new ChooseReferenceFileForm(mainMenuForm, toGoToWhenBackPushed, sProjectName, toReturnTo) { Visible = true }.Activate();
							DisposeAndClose();
							break;
						case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
							new ChooseLineStringLineForm(mainMenuForm, sProjectName, toGoToWhenBackPushed, toReturnTo) { Visible = true }.Activate();
							DisposeAndClose();
							break;
					}
					break;
				case 4:
					// Only string-line projects have a row 4.
					switch (mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(sProjectName))
					{
						case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
							new LockflakeStringLineProjectForm(mainMenuForm, sProjectName, toGoToWhenBackPushed, toReturnTo) { Visible = true }.Activate();
							DisposeAndClose();
							break;
					}
					break;
			}
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Any value other than these two only closes the form.
			switch (toGoToWhenBackPushed)
			{
				case ToGoToWhenBackPushed.ProjectsForm:
					new ProjectsForm(mainMenuForm, toReturnTo) { Visible = true }.Activate();
					break;

				case ToGoToWhenBackPushed.DiggingWindow:
					// Returning to digging is handed to mainMenuForm instead of opening a form
					// here.
					mainMenuForm.StartRightDiggingFrom(false);
					break;
			}
			DisposeAndClose();
		}


		public override void DisposeAndClose()
		{
			// Handlers are removed before disposing so no Pressed event reaches this form after
			// its controls are gone; the null checks let this run even if a button was never
			// assigned.
			if (BackButton != null)
				BackButton.Pressed -= BackButton_Pressed;

			if (EditButton != null)
				EditButton.Pressed -= EditButton_Pressed;

			if (ProjectButton != null)
				ProjectButton.Pressed -= ProjectButton_Pressed;

			if (NewButton != null)
				NewButton.Pressed -= NewButton_Pressed;

			if (DetailsButton != null)
				DetailsButton.Pressed -= DetailsButton_Pressed;

			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();

			if (BackButton != null) BackButton.Dispose();

			if (EditButton != null) EditButton.Dispose();

			if (ProjectButton != null) ProjectButton.Dispose();


			if (NewButton != null) NewButton.Dispose();

			if (DetailsButton != null) DetailsButton.Dispose();


			if (listBox != null) listBox.Dispose();

			// Runs last, after all child controls have been released.
			this.CloseAndDispose();
		}

		protected override void Dispose(bool disposing)
		{
			// Standard designer pattern: components are released only on an explicit dispose, not
			// from a finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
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
			SuspendLayout();
			//
			// EnterProjectForm
			//
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			AutoScroll = true;
			ClientSize = new Size(638, 455);
			Name = "EnterProjectForm";
			Text = "EnterProjectForm";
			ResumeLayout(false);
		}
		#endregion
	}
}
