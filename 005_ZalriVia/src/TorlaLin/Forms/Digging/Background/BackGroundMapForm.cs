/*
 * Manages a project's background maps: it lists them, marks the one stored as current, and lets
 * the user make a map current or stop using it, edit, delete or create a map. The current map's
 * name is read once into sCurrent. Both the initial setup and the selection handler compare
 * against it to switch the Use button between its use and do-not-use looks. Use changes the stored
 * current map and keeps this form open, while Edit, Delete, New and Back each open another form
 * and then dispose this one. Which buttons show depends on whether maps exist and on the project's
 * digging mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Data.Components;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using TorlaLin.Structs;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;

namespace TorlaLin.Forms.Digging.Background
{
	public class BackGroundMapForm : ZalriViaForm
	{
		/// <summary>
		/// Name of the map stored as current; UseButton_Pressed keeps it in step with the stored
		/// value.
		/// </summary>
		private string sCurrent;

		private PictureBoxButton BackButton;

		private PictureBoxButton DeleteButton;

		private PictureBoxButton NewButton;

		private PictureBoxButton EditButton;

		private PictureBoxButton UseButton;

		private ToGoToWhenBackPushed toGoWhenBackPushed;

		private OneColumnListBox listBox;

		private ZalriViaProjectsValues.ToReturnTo toReturnTo;

		private string sProjectName;

		private IContainer components;

		public BackGroundMapForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, ToGoToWhenBackPushed toGoWhenBackPushedIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
		{
			InitializeComponent();
			toGoWhenBackPushed = toGoWhenBackPushedIncoming;
			mainMenuForm = mainMenuFormIncoming;
			sProjectName = sProjectNameIncoming;
			toReturnTo = toReturnToIncoming;
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += BackButton_Pressed;
			DeleteButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
			DeleteButton.Pressed += DeleteButton_Pressed;
			NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
			NewButton.Pressed += NewButton_Pressed;
			EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
			EditButton.Pressed += EditButton_Pressed;
			UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
			UseButton.Pressed += UseButton_Pressed;
			listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.BackGroundMap_BackGroundMapFiles, mainMenuForm.allTextStrings.BackGroundMap_NoBackGroundMap, mainMenuForm);
			string[] array = mainMenuForm.zalriViaProjectSettingsIO.ReadAllBackGroundMapNames(sProjectName);
			int chosenItem = 0;
			bool flag = false;
			sCurrent = mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentBackGroundMap(sProjectName);
			if (array.Length != 0)
			{
				Array.Sort(array);
				string[] array2 = new string[array.Length];
				for (int i = 0; i < array.Length; i++)
				{
					// Displayed names are the stored names with a fixed suffix trimmed off by
					// UsefulStringMethods.TrimEndFromRemove. The untrimmed names are what the loop
					// below compares with sCurrent.
					array2[i] = UsefulStringMethods.TrimEndFromRemove(array[i], "33Pippen");
				}
				listBox.AddItems(array2);
				// The index found here matches the list box because array2 was built in the same
				// sorted order. With maps {"B","A"} and current "B", the list shows A, B and
				// chosenItem becomes 1.
				for (int j = 0; j < array.Length; j++)
				{
					if (array[j] == sCurrent)
					{
						flag = true;
						chosenItem = j;
						UseButton.Image = mainMenuForm.gmc.graphBitmapMet.GetPictureWithCross(ImageFileRetriever.check_128x128());
						UseButton.ChangeText(mainMenuForm.allTextStrings.Navigation_DoNotUSe);
					}
				}
				// If the current map is found, it is both selected and set as ChosenItem;
				// otherwise the first map is selected and ChosenItem is left as it was.
				if (flag)
				{
					listBox.SelectedIndex = chosenItem;
					listBox.ChosenItem = chosenItem;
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
			// With no maps, Edit, Use and Delete are hidden so their handlers never ask for an
			// item in an empty list; New and Back stay.
			if (array.Length < 1)
			{
				EditButton.Visible = false;
				UseButton.Visible = false;
				DeleteButton.Visible = false;
			}
			// Both mode checks read the mode of the settings' CurrentProject. In the string-lines
			// mode maps can still be edited, deleted or added, but not made current.
			if (mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject) == DiggingModes_ZalriViaGPS.Land_XML_StringLines)
			{
				UseButton.Visible = false;
			}
			switch (mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject))
			{
				// In both pile modes only Edit and Back remain visible, and Edit only if maps
				// exist.
				case DiggingModes_ZalriViaGPS.Pile_SingleWP:
				case DiggingModes_ZalriViaGPS.Pile_SingleWP_Negative:
					UseButton.Visible = false;
					DeleteButton.Visible = false;
					NewButton.Visible = false;
					break;
			}
			// Attached last, after the initial selection and the Use button's look have been set.
			listBox.SelectedIndexChanged += listBox_SelectedIndexChanged;
		}

		private void listBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Selecting the current map offers do-not-use with a crossed check image; any other
			// map offers use with the plain check image.
			if (listBox.ItemName(listBox.SelectedIndex) == sCurrent)
			{
				UseButton.Image = mainMenuForm.gmc.graphBitmapMet.GetPictureWithCross(ImageFileRetriever.check_128x128());
				UseButton.ChangeText(mainMenuForm.allTextStrings.Navigation_DoNotUSe);
			}
			else
			{
				UseButton.Image = ImageFileRetriever.check_128x128();
				UseButton.ChangeText(mainMenuForm.allTextStrings.Navigation_Use);
			}
		}

		private void EditButton_Pressed(object sender, EventArgs e)
		{
			ZalriViaBackGroundMapStruct zalriViaBackGroundMapStruct = mainMenuForm.zalriViaProjectSettingsIO.ReadBackGroundMapStruct(sProjectName, listBox.ItemName(listBox.SelectedIndex), mainMenuForm, true);
			// Maps that already carry height information go to the map entry form; others go to
			// the imported-file settings form. Both get fixed DiggingWindow and EnterProject
			// targets and start index 0 rather than this form's own navigation values.
			if (zalriViaBackGroundMapStruct.bHeightInformationPresent)
			{
				new EnterBackGroundMapForm(mainMenuForm, ToGoToWhenBackPushed.DiggingWindow, sProjectName, listBox.ItemName(listBox.SelectedIndex), ZalriViaProjectsValues.ToReturnTo.EnterProject, zalriViaBackGroundMapStruct, 0)
				{
					Visible = true
				}.Activate();
			}
			else
			{
				new ImportedFileSettingsForm(mainMenuForm, ToGoToWhenBackPushed.DiggingWindow, sProjectName, listBox.ItemName(listBox.SelectedIndex), ZalriViaProjectsValues.ToReturnTo.EnterProject, zalriViaBackGroundMapStruct, 0)
				{
					Visible = true
				}.Activate();
			}
			DisposeAndClose();
		}

		private void UseButton_Pressed(object sender, EventArgs e)
		{
			// The form is disabled and stays open; it is handed to the confirmation form as its
			// first argument.
			Enabled = false;
			// Pressing Use on the current map clears it: a fixed string is stored as current and
			// ChosenItem is set to -1. On any other map, that map's name is stored and its index
			// becomes ChosenItem. sCurrent is updated in both branches, so later selection changes
			// compare against the new state.
			if (listBox.ItemName(listBox.SelectedIndex) == sCurrent)
			{
				sCurrent = "Hei_do_not_112_d";
				mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentBackGroundMap(sProjectName, sCurrent, mainMenuForm);
				listBox.ChosenItem = -1;
				new TellThingsHaveBeenChosenForm(this, mainMenuForm, listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_NotChoosen)
				{
					Visible = true
				}.Activate();
			}
			else
			{
				sCurrent = listBox.ItemName(listBox.SelectedIndex);
				listBox.ChosenItem = listBox.SelectedIndex;
				mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentBackGroundMap(sProjectName, listBox.ItemName(listBox.SelectedIndex), mainMenuForm);
				new TellThingsHaveBeenChosenForm(this, mainMenuForm, listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose)
				{
					Visible = true
				}.Activate();
			}
		}

		private void DeleteButton_Pressed(object sender, EventArgs e)
		{
			new DeleteBackGroundMapYesNoForm(mainMenuForm, sProjectName, listBox.ItemName(listBox.SelectedIndex), toReturnTo, toGoWhenBackPushed)
			{
				Visible = true
			}.Activate();
			DisposeAndClose();
		}

		private void NewButton_Pressed(object sender, EventArgs e)
		{
			new MakeInZalriViaOrImportBackGroundInfoForm(mainMenuForm, sProjectName, toGoWhenBackPushed, toReturnTo)
			{
				Visible = true
			}.Activate();
			DisposeAndClose();
		}

		private void DetailsButton_Pressed(object sender, EventArgs e)
		{
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Before returning to the project form, the main menu form is flagged as having
			// background map changes and rebuilds its map data through
			// InstanciateZalriViaMapStruct.
			mainMenuForm.bChangesMadeToBackGroundMap = true;
			mainMenuForm.InstanciateZalriViaMapStruct();
			new EnterProjectForm(mainMenuForm, toGoWhenBackPushed, sProjectName, toReturnTo)
			{
				Visible = true
			}.Activate();
			DisposeAndClose();
		}

		public override void DisposeAndClose()
		{
			// Handlers are detached and the controls, including the form's picture box, are
			// disposed with null checks before the form itself is closed.
			if (BackButton != null)
			{
				BackButton.Pressed -= BackButton_Pressed;
			}
			if (DeleteButton != null)
			{
				DeleteButton.Pressed -= DetailsButton_Pressed;
			}
			if (NewButton != null)
			{
				NewButton.Pressed -= NewButton_Pressed;
			}
			if (EditButton != null)
			{
				EditButton.Pressed -= EditButton_Pressed;
			}
			if (UseButton != null)
			{
				UseButton.Pressed -= UseButton_Pressed;
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (DeleteButton != null)
			{
				DeleteButton.Dispose();
			}
			if (NewButton != null)
			{
				NewButton.Dispose();
			}
			if (EditButton != null)
			{
				EditButton.Dispose();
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

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			base.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "BackGroundMapForm";
			this.Text = "BackGroundMapForm";
			this.ResumeLayout(false);
		}
	}
}
