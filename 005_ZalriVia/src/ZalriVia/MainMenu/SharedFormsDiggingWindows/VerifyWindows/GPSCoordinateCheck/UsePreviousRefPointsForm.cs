/*
 * Asks whether reference points measured earlier should be reused for the GPS coordinate check,
 * and sends the user down the matching branch of the wizard. It draws the question, and how many
 * reference points are stored, straight onto the form's drawing surface. Yes sets the reuse flag,
 * reads the current excavator's GPS log into the shared coordCheck_TempStore, and opens either the
 * form about reusing the NMEA log or the form for turning to find the GPS antenna. No only clears
 * the flag, and Back reopens VerifyGPSForm. Each handler shows its next form before closing this
 * one.
 */
using System;
using System.Windows.Forms;
using ZalriVia.DataClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.AddNewExcavator;
using System.Drawing;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.DebugPinpointErrorWizard;
using System.ComponentModel;
using ZalriVia.Sensor.Properties;
using ZalriVia.CalibrationAndMachineSettings;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.ExcavatorConfig;
using ZalriVia.Database;
using ZalriVia.Sensor.MathLibrary;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.SharedFormsRevitSketchUpMapPoints.VerifyWindows.CoordCheck;
using ZalriVia.Sensor;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.GPSCoordinateCheck
{
   internal class UsePreviousRefPointsForm : ZalriViaForm
   {
       /// <summary>
       /// Designer container; Dispose only releases it when it is non-null.
       /// </summary>
       private System.ComponentModel.IContainer components;
       /// <summary>
       /// Shared wizard state from the caller; answers written here reach later steps because the
       /// same object is handed on.
       /// </summary>
       private CoordCheck_TempStore
           coordCheck_TempStore;
       /// <summary>
       /// Passed on unchanged to every form opened from here, including the one opened by Back.
       /// </summary>
       bool fromDigWarn;

       #region DisposeAndClose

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
           // AutoScaleDimensions
           // 
           this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
           this.AutoScroll = true;
           this.ClientSize = new System.Drawing.Size(638, 455);
           this.Name = "UsePreviousRefPointsForm";
           this.Text = "UsePreviousRefPointsForm";
           this.ResumeLayout(false);

       }

       /// <summary>
       /// Fields are assigned before AddControlsAndCreateObjects runs, because LabelSettings reads
       /// coordCheck_TempStore.NrOfReferencePoints and so needs a non-null store.
       /// </summary>
       internal UsePreviousRefPointsForm(MainMenuForm mainMenuFormIncoming, CoordCheck_TempStore
           coordCheck_TempStoreIncoming, bool fromDigWarn)
       {
           InitializeComponent();

           mainMenuForm = mainMenuFormIncoming;
           this.fromDigWarn = fromDigWarn;
           coordCheck_TempStore = coordCheck_TempStoreIncoming;

           AddControlsAndCreateObjects();
       }
       #endregion

       /// <summary>
       /// Sets standard window settings, creates the buttons and then draws the text. On
       /// OutOfMemoryException it shows two message boxes, disposes the picture box and the Yes/No
       /// buttons, forces a collection and waits for finalizers, and then runs itself again from
       /// the start.
       /// </summary>
       internal override void AddControlsAndCreateObjects()
       {
           try
           {
               mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
               ButtonSettings();

               LabelSettings();
           }
           catch (OutOfMemoryException error)
           {
               MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
               MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

               PictureBox_ZalriViaForm.Dispose();
               if (YesButton != null)
				{
					YesButton.Dispose();
				}

               if (NoButton != null)
               {
                   NoButton.Dispose();
               }

               GC.Collect();

               GC.WaitForPendingFinalizers();


               error.ToString();

               AddControlsAndCreateObjects();
           }
       }

       #region DisposeAndClose
       /// <summary>
       /// Disposes the drawing surface and the Yes and No buttons when they exist, then closes the
       /// form through the shared helper.
       /// </summary>
       internal override void DisposeAndClose()
       {
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}

			if (YesButton != null)
			{
				YesButton.Dispose();
			}

			if (NoButton != null)
			{
				NoButton.Dispose();
			}
           
			UseFulDisposeMethods.CloseAndDispose(this);
		}

        #endregion
       /// <summary>
       /// Text is painted onto Graphics_ZalriViaForm rather than placed in label controls.
       /// Rectangles are given in base coordinates and scaled by AdjustToScreenSize, so the two
       /// lines sit at base y 60 and 135.
       /// </summary>
       private void LabelSettings()
       {
           Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_UsePreviouslyMeasuredRefPoints
               , SizeAndLocationClass.AdjustToScreenSize
               (ZalriVia.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f),
               new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
               SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
               mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
               60,
               mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));


           // With NrOfReferencePoints = 3 this draws "(<stored-count text> 3)" in the smaller 16pt
           // font.
           Graphics_ZalriViaForm.DrawString("(" +  mainMenuForm.allTextStrings.GPS_NrOfRefPointsStored  + " " + 
			   coordCheck_TempStore.NrOfReferencePoints.ToString() + ")", SizeAndLocationClass.AdjustToScreenSize
               (ZalriVia.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
               new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
               SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
               mainMenuForm.graphicParameters.
                   TellWhatToDoLabelDistanceFromSide,
               135,
               mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
       }
       /// <summary>
       /// The shared button factory builds each button for this form, and each Pressed event is
       /// wired to the handler of the same name.
       /// </summary>
       private void ButtonSettings()
       {
           YesButton =
               mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
           YesButton.Pressed += new EventHandler(YesButton_Pressed);

           NoButton =
               mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
           NoButton.Pressed += new EventHandler(NoButton_Pressed);

           BackButton =
                mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
           BackButton.Pressed += new EventHandler(BackButton_Pressed);
       }

		PictureBoxButton YesButton, NoButton, BackButton;

       /// <summary>
       /// Records the choice to reuse, then loads the log from disk to decide which step follows.
       /// </summary>
       private void YesButton_Pressed(object sender, System.EventArgs e)
       {
           coordCheck_TempStore.UsePreviousReferencePoints = true;

           // The log is read for the current excavator's name, and its first dimension is taken as
           // the row count.
           coordCheck_TempStore.NMEAlog =
               mainMenuForm.ex.ReadGPSLog(mainMenuForm.ex.GetCurrentExcavatorName);

           //If the text file is less than 10 rows, then we do not need to decide anything,
           //it is faulty anyway
		   if (coordCheck_TempStore.NMEAlog.GetLength(0) >= 10)
           {
               // The match flag rests only on the row count: 12 rows sets it true and 9 sets it
               // false.
               coordCheck_TempStore.NMEAlogOnDiskAndGPSantennaPositionMatches = true;
           }
           else
           {
               coordCheck_TempStore.NMEAlogOnDiskAndGPSantennaPositionMatches = false;
           }

           if (coordCheck_TempStore.NMEAlogOnDiskAndGPSantennaPositionMatches)
           {
				// The next step is created and activated before this form disposes itself.
				new UsePreviousNMEAlogYesNoForm(mainMenuForm, coordCheck_TempStore, fromDigWarn)
					{ Visible = true }.Activate();
				DisposeAndClose();
           }
           else
           {
               // A log that is too short means the antenna position must be found again by turning
               // the machine.
               TurnToFindGPSAntennaForm
                   turnToFindGPSAntennaForm;
               turnToFindGPSAntennaForm =
                   new TurnToFindGPSAntennaForm(mainMenuForm, coordCheck_TempStore, fromDigWarn);

               turnToFindGPSAntennaForm.Visible = true;
               turnToFindGPSAntennaForm.Activate();

               DisposeAndClose();
           }
       }

       /// <summary>
       /// Only the flag is stored; no other form is opened here.
       /// </summary>
       private void NoButton_Pressed(object sender, System.EventArgs e)
       {
           coordCheck_TempStore.UsePreviousReferencePoints = false;

           DisposeAndClose();
       }

       /// <summary>
       /// Returns to the start of the GPS check and passes fromDigWarn but not the temp store.
       /// </summary>
       private void BackButton_Pressed(object sender, System.EventArgs e)
       {
           VerifyGPSForm
               verifyGPSForm;
           verifyGPSForm =
               new VerifyGPSForm(mainMenuForm, fromDigWarn);

           verifyGPSForm.Visible = true;
           verifyGPSForm.Activate();

           DisposeAndClose();
       }
   }
}
