/*
 * Lets the user choose another project to use as the secondary layer project for sProjectName, or
 * choose none. The list holds a None row followed by all project names in sorted order, and it
 * preselects the name stored as the secondary project. Use with None switches the secondary
 * project off. A project in LandXML_Triangles mode is stored, and its map info is loaded into
 * xmlMapInfoSecondaryProject. Any other mode shows an error and keeps this form open. After a
 * stored choice, and on Back, the flow returns to EnterProjectForm.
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
	public class ChooseReferenceFileForm : ZalriViaForm
	{
		private ZalriViaProjectsValues.ToReturnTo toReturnTo;

		private ToGoToWhenBackPushed toGoToWhenBackPushed;

		private PictureBoxButton BackButton;

		private PictureBoxButton UseButton;

		private OneColumnListBox listBox;

		private string sProjectName;

		private IContainer components;

		public ChooseReferenceFileForm(MainMenu.MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectNameIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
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
			this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.Project_Projects, this.mainMenuForm.allTextStrings.Project_NoProject, this.mainMenuForm);
			string[] array = this.mainMenuForm.zalriViaProjectSettingsIO.GetAllProjectNames();
			// Array.Sort sorts in place with the default string comparer, so the listed order can
			// differ from the order GetAllProjectNames returns.
			Array.Sort<string>(array);
			// None takes row 0, which shifts every project name down one row.
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Project_None);
			for (int i = 0; i < array.Length; i++)
			{
				this.listBox.AddItem(array[i]);
				// The stored name is read for sProjectName, the project this form edits, on every
				// pass. With several equal names, the last one wins.
				if (array[i] == this.mainMenuForm.zalriViaProjectSettingsIO.ReadUseSecondaryLayerProjectName(this.sProjectName))
				{
					// Example: sorted names A, B with stored name B match at i = 1, giving
					// ChosenItem 2.
					this.listBox.ChosenItem = i + 1;
				}
			}
			// Values below zero fall back to the None row; with no match, ChosenItem keeps
			// whatever value the list box started with.
			if (this.listBox.ChosenItem <= 0)
			{
				this.listBox.ChosenItem = 0;
			}
			if (this.listBox.NumberOfItems == 0)
			{
				this.listBox.DrawListBox();
				return;
			}
			this.listBox.SelectedIndex = this.listBox.ChosenItem;
		}

		private void UseButton_Pressed(object sender, EventArgs e)
		{
			// Row 0 is None: only the on/off flag is written, and the stored name is left as it
			// is.
			if (this.listBox.SelectedIndex == 0)
			{
				this.mainMenuForm.zalriViaProjectSettingsIO.WriteUseSecondaryLayerProject(this.sProjectName, false);
			}
			else if (this.mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(this.listBox.ItemName(this.listBox.SelectedIndex)) == ZalriVia.DiggingModes_ZalriViaGPS.LandXML_Triangles)
			{
				// The selected project's own mode decides whether it is accepted; the flag and
				// name are written before its map info is read.
				this.mainMenuForm.zalriViaProjectSettingsIO.WriteUseSecondaryLayerProject(this.sProjectName, true);
				this.mainMenuForm.zalriViaProjectSettingsIO.WriteUseSecondaryLayerProjectName(this.sProjectName, this.listBox.ItemName(this.listBox.SelectedIndex));
				this.mainMenuForm.xmlMapInfoSecondaryProject = this.mainMenuForm.zalriViaProjectSettingsIO.ReadXML_Map_Info(this.listBox.ItemName(this.listBox.SelectedIndex));
			}
			else
			{
				// A project in another mode gets GeneralErrorForm with NotATriangleFile and
				// nothing is written; the return skips the confirmation step.
				new GeneralErrorForm(this, ZalriVia.ErrorState.NotATriangleFile)
				{
					Visible = true
				}.Activate();
				return;
			}
			// Reached only after None or an accepted triangle project.
			EnterProjectForm parentForm = new EnterProjectForm(this.mainMenuForm, this.toGoToWhenBackPushed, this.sProjectName, this.toReturnTo);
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
		/// Shows EnterProjectForm first, then disposes this form.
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
		/// Detaches both handlers before disposing the buttons; every field is null-checked.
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

		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			base.AutoScroll = true;
			base.ClientSize = new Size(638, 455);
			base.Name = "ChooseReferenceFileForm";
			this.Text = "ChooseReferenceFileForm";
			base.ResumeLayout(false);
		}
	}
}
