/*
 * Lets the user pick one of a project's stored background maps while setting a waypoint. The
 * constructor stores the main menu form and project name, then builds the buttons and a list of
 * the project's map names in sorted order. Use reads the chosen map's data and opens the
 * background-map waypoint entry form with it. Back returns to the form for choosing how to set a
 * waypoint. Either way this form then tears itself down through DisposeAndClose.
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
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using TorlaLin.Structs;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.WayPoint;

namespace TorlaLin.Forms.Digging.Background
{
	public class BackGroundFilesForm : ZalriViaForm
	{
		private PictureBoxButton BackButton;

		private PictureBoxButton UseButton;

		private OneColumnListBox listBox;

		private string sProjectName;

		private IContainer components;

		public BackGroundFilesForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			sProjectName = sProjectNameIncoming;
			// Must run after the fields are set, because it reads mainMenuForm and sProjectName.
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += BackButton_Pressed;
			UseButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), ImageFileRetriever.check_128x128(), mainMenuForm.allTextStrings.Navigation_Use);
			UseButton.Pressed += UseButton_Pressed;
			listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.BackGroundMap_BackGroundMapFiles, mainMenuForm.allTextStrings.BackGroundMap_NoBackGroundMap, mainMenuForm);
			string[] array = mainMenuForm.zalriViaProjectSettingsIO.ReadAllBackGroundMapNames(sProjectName);
			if (array.Length != 0)
			{
				// Sorting before adding makes the list order alphabetical: {"B","A"} shows A at
				// index 0 and B at index 1. The first name is preselected so Use always has a
				// valid index.
				Array.Sort(array);
				for (int i = 0; i < array.Length; i++)
				{
					listBox.AddItem(array[i]);
				}
				listBox.SelectedIndex = 0;
			}
			else
			{
				listBox.DrawListBox();
			}
			// With no maps the Use button is hidden, so UseButton_Pressed never runs against an
			// empty list.
			if (array.Length < 1)
			{
				UseButton.Visible = false;
			}
		}

		private void UseButton_Pressed(object sender, EventArgs e)
		{
			// Disabling the form first blocks further presses while the map is read and the next
			// form opens.
			Enabled = false;
			ZalriViaBackGroundMapStruct zalriViaBackGroundMapStruct = mainMenuForm.zalriViaProjectSettingsIO.ReadBackGroundMapStruct(sProjectName, listBox.ItemName(listBox.SelectedIndex), mainMenuForm, true);
			new EnterBackGroundMapWayPointForm(mainMenuForm, sProjectName, listBox.ItemName(listBox.SelectedIndex), zalriViaBackGroundMapStruct, 0)
			{
				Visible = true
			}.Activate();
			DisposeAndClose();
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			new ChooseHowToSetWayPointForm(mainMenuForm)
			{
				Visible = true
			}.Activate();
			DisposeAndClose();
		}

		public override void DisposeAndClose()
		{
			// Handlers are detached before the controls are disposed. The null checks let this run
			// even if the controls were never created.
			if (BackButton != null)
			{
				BackButton.Pressed -= BackButton_Pressed;
			}
			if (UseButton != null)
			{
				UseButton.Pressed -= UseButton_Pressed;
			}
			if (BackButton != null)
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
			this.Name = "BackGroundFilesForm";
			this.Text = "BackGroundFilesForm";
			this.ResumeLayout(false);
		}
	}
}
