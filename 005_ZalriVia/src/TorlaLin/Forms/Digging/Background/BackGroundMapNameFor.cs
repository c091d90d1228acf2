/*
 * First step of creating a background map inside ZalriVia: the user types a name on an on-screen
 * keyboard. Next ignores an empty name and rejects, with an error form, a name already used by one
 * of the project's maps. Otherwise it opens the step for choosing how to get the map's
 * coordinates, carrying the project and navigation values along. Back returns to the form for
 * choosing between making a map in ZalriVia and importing one.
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
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap;

namespace TorlaLin.Forms.Digging.Background
{
	public class BackGroundMapNameFor : ZalriViaForm
	{
		private PictureBoxButton BackButton;

		private PictureBoxButton NextButton;

		private KeyBoard keyBoard;

		private ToGoToWhenBackPushed toGoWhenBackPushed;

		private ZalriViaProjectsValues.ToReturnTo toReturnTo;

		private string sProjectName;

		private IContainer components;

		public BackGroundMapNameFor(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, ToGoToWhenBackPushed toGoWhenBackPushedIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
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
			BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
			BackButton.Pressed += BackButton_Pressed;
			NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
			NextButton.Pressed += NextButton_Pressed;
			keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.BackGroundMap_BackGroundMap, mainMenuForm, TorlaLin.DrawingClasses.GraphicClasses.KeyBoard.TypeOfKeyBoard.Regular);
		}

		private void NextButton_Pressed(object sender, EventArgs e)
		{
			// The form is disabled at once. Only the empty-name branch enables it again, and the
			// duplicate branch leaves this form open while the error form shows.
			Enabled = false;
			if (keyBoard.Text != "")
			{
				// Names are re-read from the project settings on each press, so maps stored since
				// the form opened are also checked.
				string[] array = mainMenuForm.zalriViaProjectSettingsIO.ReadAllBackGroundMapNames(sProjectName);
				bool flag = false;
				for (int i = 0; i < array.Length; i++)
				{
					// The match is exact, case-sensitive string equality: with maps
					// {"Road","Pit"}, typing "Road" is rejected while "road" goes through.
					if (keyBoard.Text == array[i])
					{
						flag = true;
						break;
					}
				}
				if (flag)
				{
					// The error reuses the project-name-exists error state for map names.
					new GeneralErrorForm(this, ErrorState.ProjectNameAlreadyExists)
					{
						Visible = true
					}.Activate();
				}
				else
				{
					// The new map starts as lines made in ZalriVia, under the typed name, and is
					// opened as a new map.
					new ChooseHowToGetCoordinateBackGroundMapForm(mainMenuForm, sProjectName, toGoWhenBackPushed, toReturnTo, new ZalriViaBackGroundMapStruct(keyBoard.Text, TypeOfBackGround.LinesMadeInZalriVia), TypeOfCallBackGroundMap.NewBackGroundMap)
					{
						Visible = true
					}.Activate();
					// This form is closed only after the next step has been shown.
					DisposeAndClose();
				}
			}
			else
			{
				Enabled = true;
			}
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			new MakeInZalriViaOrImportBackGroundInfoForm(mainMenuForm, sProjectName, toGoWhenBackPushed, toReturnTo)
			{
				Visible = true
			}.Activate();
			DisposeAndClose();
		}

		public override void DisposeAndClose()
		{
			// Detaches both handlers, then disposes the picture box, both buttons and the keyboard
			// before closing the form.
			if (BackButton != null)
			{
				BackButton.Pressed -= BackButton_Pressed;
			}
			if (NextButton != null)
			{
				NextButton.Pressed -= NextButton_Pressed;
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (NextButton != null)
			{
				NextButton.Dispose();
			}
			if (keyBoard != null)
			{
				keyBoard.Dispose();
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
			this.Name = "ChooseTypeOfZalriViaWorkForm";
			this.Text = "ChooseTypeOfZalriViaWorkForm";
			this.ResumeLayout(false);
		}
	}
}
