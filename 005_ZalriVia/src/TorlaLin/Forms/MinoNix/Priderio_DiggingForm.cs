/*
 * Runs the full-screen digging view: DrawImageClass renders a screen bitmap, and each
 * NewSensorData event from the serial port supervisor copies that bitmap into the form's picture
 * box. A menu button shows and hides the other buttons, and a measure button switches the drawing
 * between normal digging and measuring. Leaving for the main menu, the preferences window or the
 * settings window follows one order: detach from NewSensorData, wait in WaitForRunningRedraw for a
 * redraw already in progress, show the next form, then call DisposeAndClose. The colour scheme is
 * read for the current excavator on open and set back to Regular on close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Settings;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.Controls;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Forms.Verification;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;
using TorlaLin.Enums;
using TorlaLin.Text;
using ZalriVia.DrawingClasses;
using static ZalriVia.UseFulDisposeMethods;
using ZalriVia.Common.Logging;
using ZalriVia.Common.ConfigurationManagement;
using ZalriVia.Presentation.Components;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;
using ZalriVia;

namespace TorlaLin.Forms.MinoNix
{
	public class Priderio_DiggingForm : ZalriViaForm
	{
		#region Buttons
		MenuPictureBoxButton MenuButton;
		PictureBoxButton MainMenuButton;
		PictureBoxButton DiggingSettingsButton;
		PictureBoxButton DiggingDisplaySettingsButton;
		MenuPictureBoxButton MeasureButton;
		PictureBoxButton StorePointButton;
		#endregion

		#region OtherObjects
		/// <summary>
		/// Arrow images swapped onto MenuButton when the menu opens or closes; they are disposed
		/// along with the form.
		/// </summary>
		private Bitmap MenuOpenPicture = null;
		private Bitmap MenuClosePicture = null;
		private DrawImageClass drawImageClass;
		/// <summary>
		/// True while the drawing is in measure mode; MeasureButton_Pressed flips it.
		/// </summary>
		bool bMeasureMode = false;
		/// <summary>
		/// DisposeAndClose spins until this flag is true before it disposes the drawing objects.
		/// </summary>
		bool bFinishedDrawing = true;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region StandardStuffForForms
		public Priderio_DiggingForm(MainMenuForm mainMenuFormIncoming)
		{
			mainMenuForm = mainMenuFormIncoming;
			// The colour is read before the controls are built, so MenuButton_CloseButtons, which
			// runs during setup, already sees the scheme for this excavator.
			mainMenuForm.colorToSHow = mainMenuForm.ex.Read_DiggingWindowColor(mainMenuForm.ex.GetCurrentExcavatorName);
			InitializeComponent();
			AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
		{
			try
			{
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				// The bitmap is sized to the full screen resolution and starts in bucket reference
				// mode.
				drawImageClass = new DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, enumReferenceMode.RefBucket);
				LabelSettings();
				ButtonSettings();
				// The form starts with the menu closed, so only MenuButton is visible.
				MenuButton_CloseButtons();
				drawImageClass.ReturnScreenBitmap();
                // Subscribed last, so no sensor event reaches the handler before drawImageClass
                // exists.
                mainMenuForm.serialPortSupervisor.NewSensorData += serialPortSupervisor_NewSensorData;
            }
			catch (System.OutOfMemoryException err)
            {
				// On OutOfMemoryException, each field created so far is disposed, the garbage
				// collector runs, and the whole setup is run again by this method calling itself.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
				if (MenuButton != null)
				{
					MenuButton.Dispose();
				}
				if (MainMenuButton != null)
				{
					MainMenuButton.Dispose();
				}
				if (DiggingSettingsButton != null)
				{
					DiggingSettingsButton.Dispose();
				}
				if (DiggingDisplaySettingsButton != null)
				{
					DiggingDisplaySettingsButton.Dispose();
				}
				if (MeasureButton != null)
				{
					MeasureButton.Dispose();
				}
				if (StorePointButton != null)
				{
					StorePointButton.Dispose();
				}
				if (MenuOpenPicture != null)
				{
					MenuOpenPicture.Dispose();
				}
				if (MenuClosePicture != null)
				{
					MenuClosePicture.Dispose();
				}
				if (drawImageClass != null)
				{
					drawImageClass.Dispose();
				}
				GC.Collect();
				// Waiting for pending finalizers lets them release their resources before the
				// retry allocates again.
				GC.WaitForPendingFinalizers();
				err.ToString(); // Needs to do something with err to avoid compiler warning
				AddControlsAndCreateObjects();
			}

		}

		public override void DisposeAndClose()
		{
			// Sets the shared colour back to Regular so the next screen does not inherit the
			// digging scheme.
			mainMenuForm.colorToSHow = ColorToShow.Regular;
			// Blocks the UI thread until bFinishedDrawing is true.
			do
			{
				//wait
			}
			while (!bFinishedDrawing);
			if (MenuButton != null)
			{
				MenuButton.Dispose();
			}
			if (MainMenuButton != null)
			{
				MainMenuButton.Dispose();
			}
			if (DiggingSettingsButton != null)
			{
				DiggingSettingsButton.Dispose();
			}
			if (DiggingDisplaySettingsButton != null)
			{
				DiggingDisplaySettingsButton.Dispose();
			}
			if (MeasureButton != null)
			{
				MeasureButton.Dispose();
			}
			if (StorePointButton != null)
			{
				StorePointButton.Dispose();
			}
			if (MenuOpenPicture != null)
			{
				MenuOpenPicture.Dispose();
			}
			if (MenuClosePicture != null)
			{
				MenuClosePicture.Dispose();
			}
			if (drawImageClass != null)
			{
				drawImageClass.Dispose();
			}
			// Detaching here also covers close paths whose button handler did not detach
			// beforehand.
			if (mainMenuForm != null)
			{
                mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;
            }
			// Button handlers are removed by method; a new EventHandler for the same method equals
			// the one added in ButtonSettings.
			if (MenuButton != null)
			{
				MenuButton.Pressed -= new EventHandler(MenuButton_Pressed);
			}
			if (MeasureButton != null)
			{
				MeasureButton.Pressed -= new EventHandler(MeasureButton_Pressed);
			}
			if (MainMenuButton != null)
			{
				MainMenuButton.Pressed -= new EventHandler(MainMenuButton_Pressed);
			}
			if (DiggingDisplaySettingsButton != null)
			{
				DiggingDisplaySettingsButton.Pressed -= new EventHandler(DiggingDisplaySettingsButton_Pressed);
			}
			if (DiggingSettingsButton != null)
			{
				DiggingSettingsButton.Pressed -= new EventHandler(DiggingSettingsButton_Pressed);
			}
			if (DiggingSettingsButton != null)
			{
				DiggingSettingsButton.Pressed -= new EventHandler(DiggingSettingsButton_Pressed);
			}

			if (MenuButton != null)
			{
				MenuButton.Dispose();
			}
			if (MainMenuButton != null)
			{
				MainMenuButton.Dispose();
			}
			if (DiggingSettingsButton != null)
			{
				DiggingSettingsButton.Dispose();
			}
			if (DiggingDisplaySettingsButton != null)
			{
				DiggingDisplaySettingsButton.Dispose();
			}
			if (MeasureButton != null)
			{
				MeasureButton.Dispose();
			}
			if (StorePointButton != null)
			{
				StorePointButton.Dispose();
			}
			if (MenuOpenPicture != null)
			{
				MenuOpenPicture.Dispose();
			}
			if (MenuClosePicture != null)
			{
				MenuClosePicture.Dispose();
			}
			if (drawImageClass != null)
			{
				drawImageClass.Dispose();
			}
			ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		}
        #endregion

        #region .NETEvents

        void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            // The flag is false only while the bitmap is pushed to the picture box;
            // WaitForRunningRedraw polls it so the form is not disposed in the middle of a
            // refresh.
            mainMenuForm.bNewSensorData_ActionsFinished = false;
            // ScreenBitmap is read from drawImageClass on each event, and Refresh repaints at once
            // instead of waiting for the next paint message.
            PictureBox_ZalriViaForm.Image = (Image)drawImageClass.ScreenBitmap;
            PictureBox_ZalriViaForm.Refresh();
            mainMenuForm.bNewSensorData_ActionsFinished = true;
        }

        #endregion 

        #region SettingsMethods
        private void LabelSettings()
		{
		}

		private void ButtonSettings()
		{
			#region PictureMenu
			MenuOpenPicture = ImageFileRetriever.MenuOpenArrow();
			MenuClosePicture = ImageFileRetriever.MenuCloseArrow();
			// MenuButton starts with the open arrow; MenuButton_OpenButtons and
			// MenuButton_CloseButtons swap it with the close arrow.
			MenuButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), MenuOpenPicture, mainMenuForm.allTextStrings.Digging_Menu);
			MenuButton.Pressed += new EventHandler(MenuButton_Pressed);

			MeasureButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 2), ImageFileRetriever.MeasuringTape(), mainMenuForm.allTextStrings.Digging_Measure);
			MeasureButton.Pressed += new EventHandler(MeasureButton_Pressed);

			MainMenuButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			MainMenuButton.Pressed += new EventHandler(MainMenuButton_Pressed);

			DiggingDisplaySettingsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1), ImageFileRetriever.preferences(), mainMenuForm.allTextStrings.Navigation_Settings);
			DiggingDisplaySettingsButton.Pressed += new EventHandler(DiggingDisplaySettingsButton_Pressed);

			// This logo button opens ZaltetroSettingsForm, and its label comes from the
			// untranslated strings.
			DiggingSettingsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), ImageFileRetriever.Zaltetro_Logo_128x128(), AllTextStrings_NotNeedingTranslation.GPS_Zaltetro);
			DiggingSettingsButton.Pressed += new EventHandler(DiggingSettingsButton_Pressed);

			StorePointButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 1), ImageFileRetriever.history_add(), mainMenuForm.allTextStrings.Digging_StorePoint);
			#endregion
		}
		#endregion

		#region ButtonPressed
		private void MenuButton_Pressed(object sender, EventArgs e)
		{
			// The visibility of DiggingSettingsButton stands for the menu state: hidden means
			// closed, so a press opens the menu.
			if (DiggingSettingsButton.Visible == false)
			{
				MenuButton_OpenButtons();
			}
			else
			{
				MenuButton_CloseButtons();
			}
		}

		private void DiggingDisplaySettingsButton_Pressed(object sender, EventArgs e)
		{
			// Reset before leaving so that PreferenceForm opens with the regular scheme.
			mainMenuForm.colorToSHow = ColorToShow.Regular;
            if (mainMenuForm != null)
            {
                // Detaching first stops new redraws from starting, so the wait below only has to
                // cover a redraw that is already running.
                mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;
            }

            PreferenceForm uForm = new PreferenceForm(mainMenuForm);
			uForm.Visible = true;
			uForm.Activate();
            WaitForRunningRedraw();
            DisposeAndClose();
		}

		/// <summary>
		/// Waits for a redraw that is already running, so drawImageClass is not disposed while it
		/// is in use. The wait gives up once the timer passes 10, so a flag left false cannot hold
		/// the UI thread forever.
		/// </summary>
		private void WaitForRunningRedraw()
		{
            HighPerformanceTimer hpTimer = new HighPerformanceTimer();
            while (!mainMenuForm.bNewSensorData_ActionsFinished)
            {
                if (hpTimer.TimeElapsed() > 10)
                {
                    break;
                }
            }
		}

		private void DiggingSettingsButton_Pressed(object sender, EventArgs e)
		{
			// Disabling the form blocks further presses while it waits and switches forms.
			Enabled = false;
			if (mainMenuForm != null)
			{
				mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;
			}
			WaitForRunningRedraw();
			ZaltetroSettingsForm sForm = new ZaltetroSettingsForm(mainMenuForm, 0, 0);
			sForm.Visible = true;
			sForm.Activate();
			DisposeAndClose();
		}

		private void MeasureButton_Pressed(object sender, EventArgs e)
		{
			// Leaving measure mode reopens the full menu; entering it closes the menu but keeps
			// MeasureButton visible so the user can leave measure mode again.
			if (bMeasureMode == true)
			{
				MenuButton_OpenButtons();
				drawImageClass.SetModeToNormalDigging();
				bMeasureMode = false;
			}
			else
			{
				MenuButton_CloseButtons();
				MeasureButton.Visible = true;

				drawImageClass.SetModeToMeasure();
				bMeasureMode = true;
			}
		}

		private void MainMenuButton_Pressed(object sender, EventArgs e)
		{
			// Disabled first so that no second press arrives during the wait.
			Enabled = false;
			mainMenuForm.colorToSHow = ColorToShow.Regular;
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;
            }

            WaitForRunningRedraw();
            // The existing main menu form is made visible and enabled again rather than created
            // anew.
            mainMenuForm.Visible = true;
			mainMenuForm.Activate();
			mainMenuForm.Enabled = true;
			DisposeAndClose();
		}
		#endregion

		#region PictureBoxEvents
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
		}
        #endregion

        #region OtherMethods

        private void MenuButton_CloseButtons()
		{
			// Only the Regular scheme swaps the arrow image; Fluorescent, ColorBlind and any other
			// value leave MenuButton's image unchanged.
			switch (mainMenuForm.colorToSHow)
			{
				case ColorToShow.Regular:
					MenuButton.Image = MenuOpenPicture;
					break;
				case ColorToShow.Fluorescent:
					break;
				case ColorToShow.ColorBlind:
					break;
				default:
					break;
			}
			MainMenuButton.Visible = false;
			MenuButton.Visible = true;
			DiggingSettingsButton.Visible = false;
			// ButtonPressed is kept in step with the menu state: false when closed, true when
			// open.
			MenuButton.ButtonPressed = false;
			MeasureButton.Visible = false;
			StorePointButton.Visible = false;
			DiggingDisplaySettingsButton.Visible = false;
		}

		private void MenuButton_OpenButtons()
		{
			// Mirrors MenuButton_CloseButtons: the close arrow is set only under Regular, and
			// every button becomes visible.
			switch (mainMenuForm.colorToSHow)
			{
				case ColorToShow.Regular:
					MenuButton.Image = MenuClosePicture;
					break;
				case ColorToShow.Fluorescent:
					break;
				case ColorToShow.ColorBlind:
					break;
				default:
					break;
			}
			MainMenuButton.Visible = true;
			MenuButton.Visible = true;
			DiggingSettingsButton.Visible = true;
			MenuButton.ButtonPressed = true;
			MeasureButton.Visible = true;
			StorePointButton.Visible = true;
			DiggingDisplaySettingsButton.Visible = true;
		}
		#endregion

		#region Windows Form Designer generated code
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
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "DiggingForm";
			this.Text = "DiggingForm";
			this.ResumeLayout(false);
		}
		#endregion
	}

}
