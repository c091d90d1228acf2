/*
 * Lets the user pick the current layer of a project from the map info loaded in
 * mainMenuForm.xmlMapInfo. It lists surfaces when the project's digging mode is LandXML_Triangles
 * and string line layers otherwise. The constructor stores the main menu, back targets and project
 * name before AddControlsAndCreateObjects runs, because that method reads them. Use writes the
 * chosen name through zalriViaProjectSettingsIO and opens a confirmation form whose parent is a
 * new ChooseLayerForm, built after the write so that it preselects the new choice. Back returns to
 * EnterProjectForm and disposes this form.
 */
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.HelpClasses;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Windows.Forms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;

namespace TorlaLin.Forms.Digging.Projects
{
	public class ChooseLayerForm : ZalriViaForm
	{
		/// <summary>
		/// toReturnTo and toGoToWhenBackPushed are never read here; both are passed unchanged to
		/// every EnterProjectForm and ChooseLayerForm this form creates.
		/// </summary>
		private ZalriViaProjectsValues.ToReturnTo toReturnTo;

		private ToGoToWhenBackPushed toGoToWhenBackPushed;

		private PictureBoxButton BackButton;

		private PictureBoxButton UseButton;

		private OneColumnListBox listBox;

		/// <summary>
		/// Key for every settings read and write in this form except the digging-mode check in
		/// UseButton_Pressed, which uses CurrentProject.
		/// </summary>
		private string sProjectName;

		private IContainer components;

		public ChooseLayerForm(MainMenu.MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectNameIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
		{
			this.InitializeComponent();
			this.mainMenuForm = mainMenuFormIncoming;
			this.toReturnTo = toReturnToIncoming;
			this.toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
			this.sProjectName = sProjectNameIncoming;
			this.AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
			this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
			this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
			this.UseButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(this.mainMenuForm, this);
			this.UseButton.Pressed += new EventHandler(this.UseButton_Pressed);
			HelpClasses.XML_Map_Info xmlMapInfo = this.mainMenuForm.xmlMapInfo;
			// The title depends on the mode: Project_Surface for triangle projects and
			// Project_Layer otherwise, with Project_NoLayers as the empty-list text in both cases.
			if (this.mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(this.sProjectName) == ZalriVia.DiggingModes_ZalriViaGPS.LandXML_Triangles)
			{
				this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.Project_Surface, this.mainMenuForm.allTextStrings.Project_NoLayers, this.mainMenuForm);
			}
			else
			{
				this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.Project_Layer, this.mainMenuForm.allTextStrings.Project_NoLayers, this.mainMenuForm);
			}
			// Stored layer name, matched by exact string equality against each listed name.
			string text = this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentLayer(this.sProjectName);
			// Set when some listed name matches; with repeated names, ChosenItem ends on the last
			// match.
			bool flag = false;
			if (this.mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(this.sProjectName) == ZalriVia.DiggingModes_ZalriViaGPS.LandXML_Triangles)
			{
				for (int i = 0; i < xmlMapInfo.surfaceArray.Length; i++)
				{
					this.listBox.AddItem(xmlMapInfo.surfaceArray[i].Name);
					if (xmlMapInfo.surfaceArray[i].Name == text)
					{
						flag = true;
						this.listBox.ChosenItem = i;
					}
				}
			}
			else
			{
				for (int j = 0; j < xmlMapInfo.stringLineLayerArray.Length; j++)
				{
					this.listBox.AddItem(xmlMapInfo.stringLineLayerArray[j].sName);
					if (xmlMapInfo.stringLineLayerArray[j].sName == text)
					{
						flag = true;
						this.listBox.ChosenItem = j;
					}
				}
			}
			// Example: names A, B, C with stored name B give ChosenItem 1 and SelectedIndex 1;
			// stored name X leaves flag false and selects index 0.
			if (this.listBox.NumberOfItems > 0)
			{
				if (flag)
				{
					this.listBox.SelectedIndex = this.listBox.ChosenItem;
				}
				else
				{
					this.listBox.SelectedIndex = 0;
				}
			}
			else
			{
				// With no items no index is set, so the list is drawn directly.
				this.listBox.DrawListBox();
			}
		}

		private void UseButton_Pressed(object sender, EventArgs e)
		{
			// An empty list has no selected name to store, so Use does nothing.
			if (this.listBox.NumberOfItems <= 0)
			{
				return;
			}
			// The write must come before the next line, because the new form's constructor reads
			// the current layer to pick its preselection.
			this.mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentLayer(this.sProjectName, this.listBox.ItemName(this.listBox.SelectedIndex));
			ChooseLayerForm parentForm = new ChooseLayerForm(this.mainMenuForm, this.toGoToWhenBackPushed, this.sProjectName, this.toReturnTo);
			// The mode is read for CurrentProject rather than sProjectName; only string line
			// projects refresh their string lines for the new layer.
			if (this.mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject) == ZalriVia.DiggingModes_ZalriViaGPS.Land_XML_StringLines)
			{
				this.mainMenuForm.SetStringLinesToCalcFromWithRightLayer();
			}
			// This form is handed to the confirmation form and is not closed here.
			new TellThingsHaveBeenChosenForm(this, parentForm, this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose)
			{
				Visible = true
			}.Activate();
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			this.GoToEnterProjectAndClose();
		}

		/// <summary>
		/// The next form is shown before this one is disposed.
		/// </summary>
		private void GoToEnterProjectAndClose()
		{
			new EnterProjectForm(this.mainMenuForm, this.toGoToWhenBackPushed, this.sProjectName, this.toReturnTo)
			{
				Visible = true
			}.Activate();
			this.DisposeAndClose();
		}

		/// <summary>
		/// Handlers are detached before the buttons are disposed, each field is null-checked, and
		/// CloseAndDispose runs last.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (this.BackButton != null)
			{
				this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
			}
			if (this.UseButton != null)
			{
				this.UseButton.Pressed -= new EventHandler(this.UseButton_Pressed);
			}
			if (this.PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}
			if (this.BackButton != null)
			{
				this.BackButton.Dispose();
			}
			if (this.UseButton != null)
			{
				this.UseButton.Dispose();
			}
			if (this.listBox != null)
			{
				this.listBox.Dispose();
			}
			ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets a 638 by 455 client area with DPI scaling.
		/// </summary>
		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			base.AutoScroll = true;
			base.ClientSize = new Size(638, 455);
			base.Name = "ChooseLayerForm";
			this.Text = "ChooseLayerForm";
			base.ResumeLayout(false);
		}
	}
}
