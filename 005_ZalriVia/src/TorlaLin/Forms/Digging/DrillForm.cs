/*
 * Shows a live drilling view that is redrawn on every NewSensorData event from
 * mainMenuForm.serialPortSupervisor, and lets the operator set a bucket or laser reference point,
 * set a length reference, open digging settings or go back to the main menu. The flags bDraw and
 * bFinishedDrawing link the event handler to the button handlers: a reference step pauses
 * redrawing so its own image stays on screen, and it waits for any frame in progress before
 * replacing the picture. OK acts only after Reference, as recorded in TypeOfButtonPressed. Every
 * exit path unsubscribes from the sensor event, waits on
 * mainMenuForm.bNewSensorData_ActionsFinished and then calls DisposeAndClose.
 */
using ZalriVia;
using ZalriVia.Business.Entities;
using ZalriVia.Common;
using ZalriVia.Common.ConfigurationManagement;
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities;
using ZalriVia.Data.Components;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.DrawingClasses;
using ZalriVia.GnssPositioning;
using ZalriVia.MachineSensors;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.MainMenu.Digging;

namespace TorlaLin.Forms.Digging
{
	public class DrillForm : ZalriViaForm
	{
		/// <summary>
		/// Records the last action that matters to OKButton_Pressed, which acts only when the value
		/// is ReferenceButton_Pressed.
		/// </summary>
		private enum enumTypeOfButtonPressed
		{
			MenuButton_Pressed,
			MainMenuButton_Pressed,
			ReferenceLengthButton_Pressed,
			ReferenceButton_Pressed,
			CancelButton_Pressed
		}

		/// <summary>
		/// The two OK presses of a laser reference in profile, canal and wall modes: first the beam
		/// height is captured, then the bucket tip is set.
		/// </summary>
		private enum PartOfLaserReference
		{
			GetLaserBeam,
			SetBucketTip
		}

		public bool bNanBecauseOfBucketValuesCalled;

		private MenuPictureBoxButton MenuButton;

		private PictureBoxButton MainMenuButton;

		private PictureBoxButton ReferenceLengthButton;

		private PictureBoxButton ReferenceButton;

		private PictureBoxButton OKButton;

		private PictureBoxButton CancelsButton;

		private Bitmap MenuOpenPicture;

		private Bitmap MenuClosePicture;

		private enumReferenceMode ReferenceMode;

		private PartOfLaserReference partOfLaserReferenceEnum;

		/// <summary>
		/// False only while serialPortSupervisor_NewSensorData is drawing a frame. The reference
		/// steps and DisposeAndClose wait for it to become true before they replace the image or
		/// dispose the drawing objects.
		/// </summary>
		private bool bFinishedDrawing = true;

		private bool bDraw = true;

		private DrawImageClass drawImageClass;

		private static byte[] DataByteArray = new byte[256];

		private PictureBoxButton DiggingSettingsButton;

		private enumTypeOfButtonPressed TypeOfButtonPressed;

		/// <summary>
		/// When true, a bucket reference is set at once on the Reference press, with no OK/Cancel
		/// step.
		/// </summary>
		private bool bOneTouchReferencing;

		private bool bOneTouchLengthReferencing;

		private bool bCompassIncluded;

		private Possible_Projects_OneDTwoD selectedDiggingMode;

		private IContainer components;

		/// <summary>
		/// Sets the digging window colour before the controls are built, because
		/// MenuButton_CloseButtons and MenuButton_OpenButtons read colorToSHow. Every exit path
		/// resets it to Regular.
		/// </summary>
		public DrillForm(MainMenuForm mainMenuFormIncoming)
		{
			mainMenuForm = mainMenuFormIncoming;
			mainMenuForm.colorToSHow = mainMenuForm.ex.Read_DiggingWindowColor(mainMenuForm.ex.GetCurrentExcavatorName);
			InitializeComponent();
			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Builds the drawing object and the buttons, then collapses the menu. On
		/// OutOfMemoryException it disposes whatever was already created, forces a garbage
		/// collection and calls itself again to rebuild everything from the start.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			try
			{
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				mainMenuForm.ex.Read_OneTouchMenu(out bOneTouchReferencing, out bOneTouchLengthReferencing);
				bCompassIncluded = mainMenuForm.ex.ReadCompassIncluded();
				selectedDiggingMode = mainMenuForm.ex.GetDiggingMode;
				// This is the only assignment of ReferenceMode in this class. It must come before
				// drawImageClass and ButtonSettings, which both use it.
				ReferenceMode = enumReferenceMode.RefBucket;
				drawImageClass = new DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, ReferenceMode);
				drawImageClass.bShowDiggingLength = true;
				drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.Middle;
				LabelSettings();
				ButtonSettings();
				// Starts with the menu collapsed, so only the menu button is visible.
				MenuButton_CloseButtons();
				// Subscribes last, because the handler uses drawImageClass and
				// PictureBox_ZalriViaForm, which must already exist.
				mainMenuForm.serialPortSupervisor.NewSensorData += serialPortSupervisor_NewSensorData;
			}
			catch (OutOfMemoryException e)
			{
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
				if (MenuButton != null)
				{
					MenuButton.Dispose();
				}
				if (MainMenuButton != null)
				{
					MainMenuButton.Dispose();
				}
				UseFulDisposeMethods.Dispose(ReferenceLengthButton);
				UseFulDisposeMethods.Dispose(ReferenceButton);
				UseFulDisposeMethods.Dispose(DiggingSettingsButton);
				UseFulDisposeMethods.Dispose(OKButton);
				UseFulDisposeMethods.Dispose(CancelsButton);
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
				GC.WaitForPendingFinalizers();
				e.ToString();
				AddControlsAndCreateObjects();
			}
		}

		/// <summary>
		/// Resets the window colour, waits for any frame in progress, disposes the buttons, bitmaps
		/// and drawImageClass, removes the event subscriptions and closes the form.
		/// </summary>
		public override void DisposeAndClose()
		{
			mainMenuForm.colorToSHow = ColorToShow.Regular;
			// Spins, with no time limit, until the sensor handler finishes its current frame, so
			// drawImageClass is not disposed while it is drawing.
			do
			{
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
			UseFulDisposeMethods.Dispose(ReferenceLengthButton);
			UseFulDisposeMethods.Dispose(ReferenceButton);
			UseFulDisposeMethods.Dispose(OKButton);
			UseFulDisposeMethods.Dispose(CancelsButton);
			UseFulDisposeMethods.Dispose(DiggingSettingsButton);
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
			if (mainMenuForm != null)
			{
				mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;
			}
			if (MenuButton != null)
			{
				MenuButton.Pressed -= MenuButton_Pressed;
			}
			if (MainMenuButton != null)
			{
				MainMenuButton.Pressed -= MainMenuButton_Pressed;
			}
			if (ReferenceLengthButton != null)
			{
				ReferenceLengthButton.Pressed -= ReferenceLengthButton_Pressed;
			}
			if (ReferenceButton != null)
			{
				ReferenceButton.Pressed -= ReferenceButton_Pressed;
			}
			if (DiggingSettingsButton != null)
			{
				DiggingSettingsButton.Pressed -= DiggingSettingsButton_Pressed;
			}
			if (OKButton != null)
			{
				OKButton.Pressed -= OKButton_Pressed;
			}
			if (CancelsButton != null)
			{
				CancelsButton.Pressed -= CancelButton_Pressed;
			}
			if (MenuButton != null)
			{
				MenuButton.Dispose();
			}
			if (MainMenuButton != null)
			{
				MainMenuButton.Dispose();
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
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Ignored unless Reference was pressed last. After Cancel, TypeOfButtonPressed is
		/// CancelButton_Pressed and OK does nothing.
		/// </summary>
		private void OKButton_Pressed(object sender, EventArgs e)
		{
			if (TypeOfButtonPressed != enumTypeOfButtonPressed.ReferenceButton_Pressed)
			{
				return;
			}
			switch (ReferenceMode)
			{
			case enumReferenceMode.RefLaser:
				ToDoWhenLaserVerified();
				break;
			case enumReferenceMode.RefBucket:
				OK_Button_Pressed_RefBucket();
				break;
			}
		}

		/// <summary>
		/// Turns the laser off if the coordinator connection is confirmed. In plane, grade, trench
		/// and bucket-defined modes it sets the laser reference in one step. In profile, canal and
		/// wall modes, the first OK stores the beam height and shows the laser reference window,
		/// and the second OK sets the reference point from that height. Any other digging mode
		/// returns after the laser is switched off.
		/// </summary>
		private void ToDoWhenLaserVerified()
		{
			if (mainMenuForm.bCoordinatorConnectionConfirmed)
			{
				mainMenuForm.serialPortSupervisor.Turn_OFF_Laser();
			}
			switch (selectedDiggingMode)
			{
			default:
				return;
			case Possible_Projects_OneDTwoD.PlaneDigging:
			case Possible_Projects_OneDTwoD.SingleGradeDigging:
			case Possible_Projects_OneDTwoD.DualGradeDigging:
			case Possible_Projects_OneDTwoD.TrenchDigging:
			case Possible_Projects_OneDTwoD.Bucketdefined:
			case Possible_Projects_OneDTwoD.TrenchWithOffset:
				drawImageClass.SetReferencePointLaser();
				drawImageClass.SetModeToNormalDigging();
				drawImageClass.bLaserReferenceMode = false;
				bDraw = true;
				MenuButton_CloseButtons();
				break;
			case Possible_Projects_OneDTwoD.ProfileDigging:
			case Possible_Projects_OneDTwoD.CanalDigging:
			case Possible_Projects_OneDTwoD.WallDigging:
				switch (partOfLaserReferenceEnum)
				{
				case PartOfLaserReference.GetLaserBeam:
				{
					bDraw = false;
					partOfLaserReferenceEnum = PartOfLaserReference.SetBucketTip;
					drawImageClass.SetReferenceHeightForLaserProfileWallCanal();
					HighPerformanceTimer highPerformanceTimer = new HighPerformanceTimer();
					// Waits until the current frame is finished, or until HighPerformanceTimer
					// reports more than 10.0, so the handler does not overwrite the reference
					// window image set next.
					while (!bFinishedDrawing && highPerformanceTimer.TimeElapsed() <= 10.0)
					{
					}
					PictureBox_ZalriViaForm.Image = drawImageClass.ReturnRefLaserWindow();
					break;
				}
				case PartOfLaserReference.SetBucketTip:
					drawImageClass.SetReferencePointLaser(drawImageClass.fLaserHeightForProfileCanalAndWall);
					partOfLaserReferenceEnum = PartOfLaserReference.GetLaserBeam;
					drawImageClass.SetModeToNormalDigging();
					drawImageClass.bLaserReferenceMode = false;
					bDraw = true;
					// Unlike the one-step path, this opens the menu after the second step.
					MenuButton_OpenButtons();
					break;
				}
				break;
			}
		}

		/// <summary>
		/// Sets the bucket reference point, returns to normal digging, resumes live drawing and
		/// collapses the menu. It is reached from OK, or directly from Reference in one-touch mode.
		/// </summary>
		private void OK_Button_Pressed_RefBucket()
		{
			drawImageClass.SetReferencePointBucket();
			drawImageClass.SetModeToNormalDigging();
			bDraw = true;
			MenuButton_CloseButtons();
		}

		/// <summary>
		/// Clears mainMenuForm.bNewSensorData_ActionsFinished while it works, so the exit paths can
		/// wait for it. It redraws only when drawing is allowed and no earlier frame is still in
		/// progress. Refresh makes the picture box repaint at once instead of on a later paint
		/// message.
		/// </summary>
		private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
		{
			mainMenuForm.bNewSensorData_ActionsFinished = false;
			if (bDraw && bFinishedDrawing)
			{
				bFinishedDrawing = false;
				PictureBox_ZalriViaForm.Image = drawImageClass.ReturnDrillBitmap2();
				PictureBox_ZalriViaForm.Refresh();
				bFinishedDrawing = true;
			}
			mainMenuForm.bNewSensorData_ActionsFinished = true;
		}

		private void LabelSettings()
		{
		}

		/// <summary>
		/// Loads the arrow bitmaps and creates the buttons at slots given by
		/// Rectangle_RegularButton_RightBottom. The Reference button image depends on
		/// ReferenceMode, so ReferenceMode must be set before this runs. OK and Cancel are hidden
		/// until a reference starts.
		/// </summary>
		private void ButtonSettings()
		{
			MenuOpenPicture = ImageFileRetriever.MenuOpenArrow();
			MenuClosePicture = ImageFileRetriever.MenuCloseArrow();
			MenuButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), MenuOpenPicture, mainMenuForm.allTextStrings.Digging_Menu);
			MenuButton.Pressed += MenuButton_Pressed;
			MainMenuButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			MainMenuButton.Pressed += MainMenuButton_Pressed;
			ReferenceLengthButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 5), ImageFileRetriever.RefLengthButton_128x128(), mainMenuForm.allTextStrings.Digging_ReferenceLength);
			ReferenceLengthButton.Pressed += ReferenceLengthButton_Pressed;
			switch (ReferenceMode)
			{
			case enumReferenceMode.RefLaser:
				ReferenceButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), ImageFileRetriever.RefLaserButton_111x111(), mainMenuForm.allTextStrings.Digging_Reference);
				break;
			case enumReferenceMode.RefBucket:
				ReferenceButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), ImageFileRetriever.RefBucketButton_128x128(), mainMenuForm.allTextStrings.Digging_Reference);
				break;
			}
			OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
			OKButton.Pressed += OKButton_Pressed;
			ReferenceButton.Pressed += ReferenceButton_Pressed;
			CancelsButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
			CancelsButton.Pressed += CancelButton_Pressed;
			OKButton.Visible = false;
			CancelsButton.Visible = false;
			DiggingSettingsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), ImageFileRetriever.worker_128x128(), mainMenuForm.allTextStrings.Digging_ChooseWork);
			DiggingSettingsButton.Pressed += DiggingSettingsButton_Pressed;
		}

		/// <summary>
		/// Unsubscribes first so no new frame starts, opens DiggingSettingsForm with the stored
		/// digging mode, waits up to a timer value of 10.0 for a handler call in progress, and then
		/// disposes this form.
		/// </summary>
		private void DiggingSettingsButton_Pressed(object sender, EventArgs e)
		{
			mainMenuForm.colorToSHow = ColorToShow.Regular;
			if (mainMenuForm != null)
			{
				mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;
			}
			new DiggingSettingsForm(mainMenuForm, 0, mainMenuForm.ex.GetDiggingMode)
			{
				Visible = true
			}.Activate();
			HighPerformanceTimer highPerformanceTimer = new HighPerformanceTimer();
			while (!mainMenuForm.bNewSensorData_ActionsFinished && highPerformanceTimer.TimeElapsed() <= 10.0)
			{
			}
			DisposeAndClose();
		}

		/// <summary>
		/// Leaves reference mode without setting a point: it reopens the menu, hides OK/Cancel and
		/// resumes live drawing. Because TypeOfButtonPressed becomes CancelButton_Pressed, a later
		/// OK press is ignored.
		/// </summary>
		private void CancelButton_Pressed(object sender, EventArgs e)
		{
			TypeOfButtonPressed = enumTypeOfButtonPressed.CancelButton_Pressed;
			drawImageClass.bLaserReferenceMode = false;
			MenuButton_OpenButtons();
			OKCancelInVisible();
			bDraw = true;
		}

		/// <summary>
		/// In laser mode, if updateExcavator reports an illegal laser position, this form is
		/// disabled and hidden and IllegalLaserPosCalcForm is shown with this form passed in.
		/// Otherwise Reference starts. In bucket mode, one-touch sets the point directly. If
		/// one-touch is off, Reference starts and the point is set on OK.
		/// </summary>
		private void ReferenceButton_Pressed(object sender, EventArgs e)
		{
			if (ReferenceMode == enumReferenceMode.RefLaser)
			{
				if (drawImageClass.updateExcavator.bIllegalLaserPosCalculation)
				{
					base.Enabled = false;
					Visible = false;
					new IllegalLaserPosCalcForm(this, mainMenuForm)
					{
						Visible = true
					}.Activate();
				}
				else
				{
					TypeOfButtonPressed = enumTypeOfButtonPressed.ReferenceButton_Pressed;
					Reference();
				}
			}
			else if (bOneTouchReferencing)
			{
				OK_Button_Pressed_RefBucket();
			}
			else
			{
				TypeOfButtonPressed = enumTypeOfButtonPressed.ReferenceButton_Pressed;
				Reference();
			}
		}

		/// <summary>
		/// Sets the length reference point directly, with no OK/Cancel step.
		/// </summary>
		private void ReferenceLengthButton_Pressed(object sender, EventArgs e)
		{
			drawImageClass.updateExcavator.SetLengthReferencePoint();
		}

		/// <summary>
		/// Uses the visibility of MainMenuButton as the menu's open or closed state.
		/// </summary>
		private void MenuButton_Pressed(object sender, EventArgs e)
		{
			if (!MainMenuButton.Visible)
			{
				MenuButton_OpenButtons();
			}
			else
			{
				MenuButton_CloseButtons();
			}
		}

		/// <summary>
		/// Disables the form so it takes no more presses, stops the sensor subscription, waits up
		/// to a timer value of 10.0 for a handler call in progress, shows and enables the main
		/// menu, and then disposes this form.
		/// </summary>
		private void MainMenuButton_Pressed(object sender, EventArgs e)
		{
			base.Enabled = false;
			mainMenuForm.colorToSHow = ColorToShow.Regular;
			if (mainMenuForm != null)
			{
				mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;
			}
			HighPerformanceTimer highPerformanceTimer = new HighPerformanceTimer();
			while (!mainMenuForm.bNewSensorData_ActionsFinished && highPerformanceTimer.TimeElapsed() <= 10.0)
			{
			}
			mainMenuForm.Visible = true;
			mainMenuForm.Activate();
			mainMenuForm.Enabled = true;
			DisposeAndClose();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
		}

		private void Visible_ButtonsExceptOKCancel()
		{
			MainMenuButton.Visible = true;
			MenuButton.ButtonPressed = true;
			ReferenceLengthButton.Visible = true;
			ReferenceButton.Visible = true;
			DiggingSettingsButton.Visible = true;
			MenuButton.Visible = true;
			OKButton.Visible = false;
			CancelsButton.Visible = false;
		}

		private void OKCancelVisible()
		{
			OKButton.Visible = true;
			CancelsButton.Visible = true;
		}

		/// <summary>
		/// Hides every button, including the menu button, so that only OK and Cancel remain while a
		/// reference is in progress.
		/// </summary>
		private void Invisible_ButtonsExceptOKCancel()
		{
			MainMenuButton.Visible = false;
			ReferenceButton.Visible = false;
			ReferenceLengthButton.Visible = false;
			DiggingSettingsButton.Visible = false;
			MenuButton.ButtonPressed = false;
			MenuButton.Visible = false;
		}

		private void OKCancelInVisible()
		{
			OKButton.Visible = false;
			CancelsButton.Visible = false;
		}

		/// <summary>
		/// Switches the buttons to OK/Cancel. In laser mode, the laser is switched on and fresh
		/// laser values are requested, while the live view keeps drawing. In bucket mode, drawing
		/// pauses, the code waits for the current frame up to a timer value of 10.0, and then the
		/// bucket reference window is shown.
		/// </summary>
		private void Reference()
		{
			Invisible_ButtonsExceptOKCancel();
			OKCancelVisible();
			switch (ReferenceMode)
			{
			case enumReferenceMode.RefLaser:
				drawImageClass.counterSinceLaserTurnedOn = 0;
				mainMenuForm.serialPortSupervisor.Turn_ON_Laser();
				drawImageClass.SetFreshLaserValues();
				break;
			case enumReferenceMode.RefBucket:
			{
				bDraw = false;
				HighPerformanceTimer highPerformanceTimer = new HighPerformanceTimer();
				while (!bFinishedDrawing && highPerformanceTimer.TimeElapsed() <= 10.0)
				{
				}
				PictureBox_ZalriViaForm.Image = drawImageClass.ReturnRefBucketWindow();
				break;
			}
			}
		}

		/// <summary>
		/// Collapses the menu so that only the menu button shows. The arrow image is swapped only
		/// for the Regular colour; the inverse colours keep the current image.
		/// </summary>
		private void MenuButton_CloseButtons()
		{
			OKButton.Visible = false;
			CancelsButton.Visible = false;
			switch (mainMenuForm.colorToSHow)
			{
			case ColorToShow.Regular:
				MenuButton.Image = MenuOpenPicture;
				break;
			case ColorToShow.InverseWithBackgroundImage:
			case ColorToShow.Inverse:
				break;
			}
			MainMenuButton.Visible = false;
			MenuButton.Visible = true;
			ReferenceLengthButton.Visible = false;
			ReferenceButton.Visible = false;
			DiggingSettingsButton.Visible = false;
			MenuButton.ButtonPressed = false;
		}

		/// <summary>
		/// Opens the menu buttons and hides OK/Cancel. As in the collapse, the arrow image changes
		/// only for the Regular colour.
		/// </summary>
		private void MenuButton_OpenButtons()
		{
			switch (mainMenuForm.colorToSHow)
			{
			case ColorToShow.Regular:
				MenuButton.Image = MenuClosePicture;
				break;
			case ColorToShow.InverseWithBackgroundImage:
			case ColorToShow.Inverse:
				break;
			}
			MainMenuButton.Visible = true;
			MenuButton.Visible = true;
			ReferenceLengthButton.Visible = true;
			ReferenceButton.Visible = true;
			DiggingSettingsButton.Visible = true;
			OKButton.Visible = false;
			CancelsButton.Visible = false;
		}

		/// <summary>
		/// Disposes the designer container only when disposing is true, then defers to the base
		/// class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout with DPI scaling at 96, and a fixed client size before any later window
		/// settings.
		/// </summary>
		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			base.AutoScroll = true;
			base.ClientSize = new Size(638, 455);
			base.Name = "DrillForm";
			base.Text = "DrillForm";
			ResumeLayout(false);
		}
	}
}
