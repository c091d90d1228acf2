/*
 * Shows a progress screen while a geoid grid file from a USB path is converted or copied into the
 * program's geoid storage on a thread-pool thread. The constructor stores the paths and names,
 * then sets up the window, starts a 100 ms Windows Forms timer and queues ReadGridFile.
 * ReadGridFile picks a reader from the file extension and, for .dat and .bin files, the configured
 * country. When a reader succeeds, it records the geoid name on the main menu's position system,
 * creates the geoid entry and stores the position system. Whatever the outcome, it then sets
 * bDisposeAndClose, which the timer polls on the UI thread to open GeoideForm and close this form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TorlaLin.Forms.MainMenu;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
namespace TorlaLin.Forms.Settings.Hardware.GeoideSettings.NewGeoideGrid
{
	public class ShowWhenImportingGeoideForm : ZalriViaForm
	{
		/// <summary>
		/// Progress text: it starts as the reading-file string, gains one dot per tick and is reset
		/// once it grows too long.
		/// </summary>
		private string sTextToWrite;
		/// <summary>
		/// Keeps a tick from starting a redraw while another is in progress; the closing path also
		/// waits on it.
		/// </summary>
		private bool bFinishedDrawing = true;
		private System.Windows.Forms.Timer timer;
		private string sPath;
		private string[] saGeoideFilesOnUSB;
		private string sGeoideName;
		private string sUsbPath;
		private string sFileName;
		/// <summary>
		/// Set by the worker thread and read by the timer on the UI thread; it is the only signal
		/// that the import has ended.
		/// </summary>
		private bool bDisposeAndClose;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// InitializeComponent runs first and mainMenuForm is assigned before
		/// AddControlsAndCreateObjects, because that method draws through mainMenuForm.
		/// </summary>
		public ShowWhenImportingGeoideForm(MainMenuForm mainMenuFormIncoming, string sUsbPathIncoming, string sFileNameWithEndingIncoming, string[] saGeoideFilesOnUSBIncoming, string sGeoideNameIncoming)
		{
			this.InitializeComponent();
			sFileName = sFileNameWithEndingIncoming;
			sUsbPath = sUsbPathIncoming;
			sGeoideName = sGeoideNameIncoming;
			this.mainMenuForm = mainMenuFormIncoming;
			sPath = sUsbPathIncoming;
			saGeoideFilesOnUSB = saGeoideFilesOnUSBIncoming;
			AddControlsAndCreateObjects();
		}
		public override void AddControlsAndCreateObjects()
		{
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			this.sTextToWrite = this.mainMenuForm.allTextStrings.Project_ReadingFile;
			// Draws the tracking area once right away so the window is not blank before the first
			// tick at 100 ms.
			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), Graphics_ZalriViaForm, this.mainMenuForm);
			this.timer = new System.Windows.Forms.Timer();
			this.timer.Interval = 100;
			this.timer.Enabled = true;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// The worker is queued only after the timer is wired, so its completion flag always
			// has a tick handler to observe it.
			System.Threading.ThreadPool.QueueUserWorkItem(this.ReadGridFile);
		}
		/// <summary>
		/// Runs on a thread-pool thread; stateInfo is ignored. Any exception is swallowed, so a
		/// failed import creates no geoid, but the form still closes.
		/// </summary>
		public void ReadGridFile(object stateInfo)
		{
			// GetExtension keeps the leading dot, and each comparison lowercases it, so "GRID.DAT"
			// matches ".dat".
			string sExtension = System.IO.Path.GetExtension(this.sFileName);
			string sSourceFile = this.sUsbPath + "\\" + this.sFileName;
			int iColumns = 0;
			int iRows = 0;
			double dMinX = 0.0;
			double dMinY = 0.0;
			double dSpacingX = 0.0;
			double dSpacingY = 0.0;
			double dMaxX = 0.0;
			double dMaxY = 0.0;
			bool bImported = false;
			// Stays 0 in every branch except the .bin/.grd branch, where the Norwegian header
			// reader may set it.
			int iGridFormat = 0;
			try
			{
			// For .dat files, Belgium uses its own text converter and every other country uses the
			// generic one. Each converter writes the binary grid to the geoid file path and fills
			// the extents by ref.
			if (sExtension.ToLower() == ".dat")
			{
				if (this.mainMenuForm.ex.ReadCountry() == ZalriVia.AvailableCountrys.Belgium)
				{
					if (ZalriVia.UseFulBinaryMethods.CreateBinaryGridFileFromTextFileBelgium(sSourceFile, this.mainMenuForm.ex.GetGeoidFilePath(this.sGeoideName), ref iColumns, ref iRows, ref dMinX, ref dMinY, ref dSpacingX, ref dSpacingY, ref dMaxX, ref dMaxY))
					{
						this.mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = this.sGeoideName;
						this.mainMenuForm.ex.CreateNewGeoid(this.sGeoideName, iColumns, iRows, dSpacingX, dSpacingY, dMinX, dMinY, dMaxX, dMaxY, ref this.mainMenuForm.gpsInformation.positionSystemStruct, this.mainMenuForm, iGridFormat);
						this.mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(this.mainMenuForm.gpsInformation.positionSystemStruct, this.mainMenuForm, false);
						bImported = true;
					}
				}
				else if (ZalriVia.UseFulBinaryMethods.CreateBinaryGridFileFromTextFile(sSourceFile, this.mainMenuForm.ex.GetGeoidFilePath(this.sGeoideName), ref iColumns, ref iRows, ref dMinX, ref dMinY, ref dSpacingX, ref dSpacingY, ref dMaxX, ref dMaxY))
				{
					this.mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = this.sGeoideName;
					this.mainMenuForm.ex.CreateNewGeoid(this.sGeoideName, iColumns, iRows, dSpacingX, dSpacingY, dMinX, dMinY, dMaxX, dMaxY, ref this.mainMenuForm.gpsInformation.positionSystemStruct, this.mainMenuForm, iGridFormat);
					this.mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(this.mainMenuForm.gpsInformation.positionSystemStruct, this.mainMenuForm, false);
					bImported = true;
				}
			}
			else if (sExtension.ToLower() == ".gsf")
			{
				if (ZalriVia.UseFulBinaryMethods.CreateBinaryGridFileFromGSFFile(sSourceFile, this.mainMenuForm.ex.GetGeoidFilePath(this.sGeoideName), ref iColumns, ref iRows, ref dMinX, ref dMinY, ref dSpacingX, ref dSpacingY, ref dMaxX, ref dMaxY))
				{
					this.mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = this.sGeoideName;
					this.mainMenuForm.ex.CreateNewGeoid(this.sGeoideName, iColumns, iRows, dSpacingX, dSpacingY, dMinX, dMinY, dMaxX, dMaxY, ref this.mainMenuForm.gpsInformation.positionSystemStruct, this.mainMenuForm, iGridFormat);
					this.mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(this.mainMenuForm.gpsInformation.positionSystemStruct, this.mainMenuForm, false);
					bImported = true;
				}
			}
			else if (sExtension.ToLower() == ".bin" && this.mainMenuForm.ex.ReadCountry() == ZalriVia.AvailableCountrys.FaroeIslands)
			{
				if (ZalriVia.UseFulBinaryMethods.CreateBinaryGridFileFromFaroeIslandsBinary(sSourceFile, this.mainMenuForm.ex.GetGeoidFilePath(this.sGeoideName), ref iColumns, ref iRows, ref dMinX, ref dMinY, ref dSpacingX, ref dSpacingY, ref dMaxX, ref dMaxY))
				{
					bImported = true;
					this.mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = this.sGeoideName;
					this.mainMenuForm.ex.CreateNewGeoid(this.sGeoideName, iColumns, iRows, dSpacingX, dSpacingY, dMinX, dMinY, dMaxX, dMaxY, ref this.mainMenuForm.gpsInformation.positionSystemStruct, this.mainMenuForm, iGridFormat);
					this.mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(this.mainMenuForm.gpsInformation.positionSystemStruct, this.mainMenuForm, false);
					bImported = true;
				}
			}
			else if (sExtension.ToLower() == ".bin" && this.mainMenuForm.ex.ReadCountry() == ZalriVia.AvailableCountrys.Denmark)
			{
				if (ZalriVia.UseFulBinaryMethods.CreateBinaryGridFileFromDanishBinary(sSourceFile, this.mainMenuForm.ex.GetGeoidFilePath(this.sGeoideName), ref iColumns, ref iRows, ref dMinX, ref dMinY, ref dSpacingX, ref dSpacingY, ref dMaxX, ref dMaxY))
				{
					bImported = true;
					this.mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = this.sGeoideName;
					this.mainMenuForm.ex.CreateNewGeoid(this.sGeoideName, iColumns, iRows, dSpacingX, dSpacingY, dMinX, dMinY, dMaxX, dMaxY, ref this.mainMenuForm.gpsInformation.positionSystemStruct, this.mainMenuForm, iGridFormat);
					this.mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(this.mainMenuForm.gpsInformation.positionSystemStruct, this.mainMenuForm, false);
					bImported = true;
				}
			}
			else if (sExtension.ToLower() == ".gri")
			{
				if (ZalriVia.UseFulBinaryMethods.CreateBinaryGridFileFromFinlandGri(sSourceFile, this.mainMenuForm.ex.GetGeoidFilePath(this.sGeoideName), ref iColumns, ref iRows, ref dMinX, ref dMinY, ref dSpacingX, ref dSpacingY, ref dMaxX, ref dMaxY))
				{
					bImported = true;
					this.mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = this.sGeoideName;
					this.mainMenuForm.ex.CreateNewGeoid(this.sGeoideName, iColumns, iRows, dSpacingX, dSpacingY, dMinX, dMinY, dMaxX, dMaxY, ref this.mainMenuForm.gpsInformation.positionSystemStruct, this.mainMenuForm, iGridFormat);
					this.mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(this.mainMenuForm.gpsInformation.positionSystemStruct, this.mainMenuForm, false);
					bImported = true;
				}
			}
			else if (sExtension.ToLower() == ".bin" || sExtension.ToLower() == ".grd")
			{
				// The Norwegian header reader is tried first. If it reports failure, the Surfer
				// header reader is tried on the same file.
				if (ZalriVia.UseFulBinaryMethods.GetNorwegianGridInformation(sSourceFile, ref iColumns, ref iRows, ref dMinX, ref dMinY, ref dSpacingX, ref dSpacingY, ref dMaxX, ref dMaxY, ref iGridFormat))
				{
					bImported = true;
					if (bImported)
					{
						this.mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = this.sGeoideName;
						this.mainMenuForm.ex.CreateNewGeoid(this.sGeoideName, iColumns, iRows, dSpacingX, dSpacingY, dMinX, dMinY, dMaxX, dMaxY, ref this.mainMenuForm.gpsInformation.positionSystemStruct, this.mainMenuForm, iGridFormat);
						this.mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(this.mainMenuForm.gpsInformation.positionSystemStruct, this.mainMenuForm, false);
						File.Copy(sSourceFile, this.mainMenuForm.ex.GetGeoidFilePath(this.sGeoideName), true);
					}
				}
				else
				{
					double dMinZ = 0.0;
					double dMaxZ = 0.0;
					// This reader fills columns, rows and the X/Y/Z extents but not the spacing,
					// so dSpacingX and dSpacingY reach CreateNewGeoid as 0.0. dMinZ and dMaxZ are
					// read and then discarded.
					if (ZalriVia.UseFulBinaryMethods.GetGridHeaderInformationSurfer(sSourceFile, ref iColumns, ref iRows, ref dMinX, ref dMaxX, ref dMinY, ref dMaxY, ref dMinZ, ref dMaxZ) == TorlaLin.Mathematics.Projections.DutchProjections.ErrorSituation.OK)
					{
						bImported = true;
					}
					if (bImported)
					{
						this.mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = this.sGeoideName;
						this.mainMenuForm.ex.CreateNewGeoid(this.sGeoideName, iColumns, iRows, dSpacingX, dSpacingY, dMinX, dMinY, dMaxX, dMaxY, ref this.mainMenuForm.gpsInformation.positionSystemStruct, this.mainMenuForm, iGridFormat);
						this.mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(this.mainMenuForm.gpsInformation.positionSystemStruct, this.mainMenuForm, false);
						File.Copy(sSourceFile, this.mainMenuForm.ex.GetGeoidFilePath(this.sGeoideName), true);
					}
				}
			}
			}
			catch (Exception)
			{
			}
			// Placed after the try/catch, so it is reached on success, on a reader returning
			// false, on an unmatched extension and on an exception.
			this.bDisposeAndClose = true;
		}

		/// <summary>
		/// Runs on the UI thread. It animates the dots, and once the worker has finished it hands
		/// control to GeoideForm.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
			if (this.bFinishedDrawing)
			{
				this.bFinishedDrawing = false;
				this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), Graphics_ZalriViaForm, this.mainMenuForm);
				this.sTextToWrite += ".";
				// Once the text is longer than AdjustToScreenSize(50, true) characters, the
				// background is redrawn to erase the old text and the dots start again from the
				// base string.
				if (this.sTextToWrite.Length > ZalriVia.SizeAndLocationClass.AdjustToScreenSize(50, true))
				{
					this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
					this.sTextToWrite = this.mainMenuForm.allTextStrings.Project_ReadingFile;
				}
				this.mainMenuForm.gmc.drawStringMet.ErrorWindowText(this.sTextToWrite, Graphics_ZalriViaForm, this.mainMenuForm);
				PictureBox_ZalriViaForm.Refresh();
				this.bFinishedDrawing = true;
			}
			// The handler is removed before GeoideForm opens so later ticks cannot open a second
			// GeoideForm.
			if (this.bDisposeAndClose)
			{
				if (this.timer != null)
				{
					this.timer.Tick -= new System.EventHandler(this.timer_Tick);
				}
				new GeoideForm(this.mainMenuForm)
				{
					Visible = true
				}.Activate();
				while (!this.bFinishedDrawing)
				{
				}
				this.DisposeAndClose();
			}
		}
		/// <summary>
		/// Unsubscribes the tick handler, which repeats harmlessly if timer_Tick already removed
		/// it, disposes the picture box, then hands the form to CloseAndDispose.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (this.timer != null)
			{
				this.timer.Tick -= new System.EventHandler(this.timer_Tick);
			}
			if (this.PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}
			ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		}
		/// <summary>
		/// Disposes designer-created components only on an explicit dispose, then lets the base
		/// form release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Sets DPI-based auto-scaling and the initial client size; the name and title strings stay
		/// as they are written.
		/// </summary>
		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.AutoScroll = true;
			base.ClientSize = new System.Drawing.Size(638, 455);
			base.Name = "FirstPointTrenchBottomForm";
			this.Text = "FirstPointTrenchBottomForm";
			base.ResumeLayout(false);
		}
	}
}
