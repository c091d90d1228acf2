/*
 * Imports a chosen backup folder into the program's data folder on a thread-pool thread while the
 * UI thread animates an hourglass, then opens the success screen. The worker either copies the
 * folder as it is or, when the settings file is judged legacy, converts that file and up to twenty
 * excavator files through the data migration object. The two threads share bDisposeAndClose: the
 * worker sets it when done and the 2000 ms timer on the UI thread polls it. The success screen
 * therefore appears on the first tick after completion, up to about 2 s later.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Common.Utilities.FileUtilities;
using ZalriVia.DataMigration.Serialization;
using ZalriVia.Presentation.Components;
using TorlaLin.Forms.MainMenu;

namespace TorlaLin.Forms.Settings.Backup_Import.Import
{
	public class ShowWhenImportingSystemForm : ZalriViaForm
	{
		/// <summary>
		/// Source folder given by the caller; the worker thread builds every path from it.
		/// </summary>
		private string sDirectoryToCopyPath = "";

		private System.Windows.Forms.Timer timer;

		/// <summary>
		/// Cleared while a tick redraws and set again afterwards; a tick that finds it false skips
		/// the drawing step.
		/// </summary>
		private bool bFinishedDrawing = true;

		/// <summary>
		/// True draws the upright hourglass next, false the tilted one. Each tick flips it, so each
		/// picture stays up for one 2000 ms interval.
		/// </summary>
		private bool bHourGlas = true;

		private BackupImportSupervisor backImport;

		private Bitmap HourGlassBitmap;

		private Bitmap TiltedHourGlassBitmap;

		/// <summary>
		/// Written by the worker thread once the import work finishes, and read by timer_Tick on
		/// the UI thread.
		/// </summary>
		private bool bDisposeAndClose;

		private IContainer components;

		private readonly TalraZoDataMigration _dataMigration = new TalraZoDataMigration();

		public ShowWhenImportingSystemForm(MainMenuForm mainMenuFormIncoming, string sDirectoryToCopyPathIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			// Stored before setup, because AddControlsAndCreateObjects queues SendMessagesNow,
			// which reads it.
			sDirectoryToCopyPath = sDirectoryToCopyPathIncoming;
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
			HourGlassBitmap = ImageFileRetriever.hourglass_Green_128x128();
			TiltedHourGlassBitmap = ImageFileRetriever.hourglass_Green_Rotated90degCW_128x128();
			mainMenuForm.gmc.graphBitmapMet.DrawHourGlas(Graphics_ZalriViaForm, HourGlassBitmap);
			timer = new System.Windows.Forms.Timer();
			timer.Interval = 2000;
			timer.Enabled = true;
			timer.Tick += timer_Tick;
			backImport = new BackupImportSupervisor(mainMenuForm);
			// From here the import runs off the UI thread; its only signal back to the form is
			// bDisposeAndClose.
			ThreadPool.QueueUserWorkItem(SendMessagesNow);
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			if (bFinishedDrawing)
			{
				bFinishedDrawing = false;
				// The background is redrawn first so the previous hourglass is covered before the
				// next one is drawn.
				mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
				if (bHourGlas)
				{
					mainMenuForm.gmc.graphBitmapMet.DrawHourGlas(Graphics_ZalriViaForm, HourGlassBitmap);
					bHourGlas = false;
				}
				else
				{
					mainMenuForm.gmc.graphBitmapMet.DrawHourGlas(Graphics_ZalriViaForm, TiltedHourGlassBitmap);
					bHourGlas = true;
				}
				PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
				PictureBox_ZalriViaForm.Refresh();
				bFinishedDrawing = true;
			}
			// Checked after drawing, so the last tick still draws once before the form is
			// replaced.
			if (bDisposeAndClose)
			{
				if (timer != null)
				{
					timer.Tick -= timer_Tick;
				}
				new SystemImportSuccessfulForm(mainMenuForm)
				{
					Visible = true
				}.Activate();
				DisposeAndClose();
			}
		}

		public override void DisposeAndClose()
		{
			if (timer != null)
			{
				timer.Tick -= timer_Tick;
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			UseFulDisposeMethods.Dispose(HourGlassBitmap);
			UseFulDisposeMethods.Dispose(TiltedHourGlassBitmap);
			this.CloseAndDispose();
		}

		public void SendMessagesNow(object stateInfo)
		{
			// Only Windows NT platforms proceed; elsewhere the method throws before reading or
			// copying anything, and bDisposeAndClose is not set.
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
			{
				throw new InvalidEnumArgumentException("Unexpected operating system detected.");
			}

			var settingsPath = Path.Combine(sDirectoryToCopyPath, "ZalriVia_Settings.dat");

			// The choice rests on ZalriVia_Settings.dat in the chosen folder. If that file is
			// missing, IsLegacyFile returns false and the whole folder is copied.
			if (IsLegacyFile(settingsPath))
			{
				string msg = "Legacy file(s) detected in import. Attempting to convert and import. Only settings and excavator files will be imported. Projects will need to be re-added. We recommend a restart afterwards.";
				string caption = "Legacy file(s) detected";
				// Shown from the worker thread with DefaultDesktopOnly. Conversion runs only when
				// the box returns OK, and bDisposeAndClose is set whichever way it closes.
				if (MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.OK)
				{
					ImportLegacyFile(settingsPath);

					//Import all legacy excavator files up to 20
					for (int i = 1; i < 21; i++)
					{
						// Checks Excavator1.dat through Excavator20.dat and skips absent numbers,
						// so a folder holding only 1, 2 and 5 imports those three.
						string excavatorPath = Path.Combine(sDirectoryToCopyPath, $"Excavator{i}.dat");

						if (File.Exists(excavatorPath))
							ImportLegacyFile(excavatorPath);

					}
				}
				bDisposeAndClose = true;
			}
			else
			{
				// Non-legacy folders go into the program folder without any conversion.
				UseFulIOMethods.CopyFolder(sDirectoryToCopyPath, StartupPaths.ZalriViaFolder, false);
				bDisposeAndClose = true;
			}
		}

		private void ImportLegacyFile(string source)
		{
			string path = StartupPaths.ZalriViaFolder;
			// The same migration instance is reused. Each call migrates one source file and then
			// imports the result into the program folder, first the settings file and then each
			// excavator file.
			_dataMigration.Migrate(source);
			_dataMigration.Import(path);
		}

		/// <summary>
		/// Returns true only when reading the file as a Hashtable ends in an OutOfMemoryException.
		/// A missing file, a successful read, a refused type, a non-Hashtable result or any other
		/// error gives false, and the last three are printed to the console.
		/// </summary>
		public bool IsLegacyFile(string path)
		{
			bool isLegacy = false;

			try
			{
				if (File.Exists(path))
				{
					using (FileStream s = new FileStream(path, FileMode.Open))
					{
						// The binder limits which types the formatter may create while reading the
						// file.
						var formatter = new BinaryFormatter()
						{ Binder = new SettingsTableOnlyBinder() };
						Hashtable obj = (Hashtable)formatter.Deserialize(s);
					}
				}
			}
			catch (OutOfMemoryException)
			{
				GC.Collect();
				GC.WaitForPendingFinalizers();
				isLegacy = true;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}

			return isLegacy;
		}

		/// <summary>
		/// Finds types as AllowAllAssemblyVersionsDeserializationBinder does (legacy names included),
		/// and lets through only what settings are made of: values, enums, strings, arrays, lists and
		/// tables of them, and the program's own types. Other framework types are refused.
		/// </summary>
		private sealed class SettingsTableOnlyBinder : SerializationBinder
		{
			private readonly SerializationBinder typeFinder = new AllowAllAssemblyVersionsDeserializationBinder();

			public override Type BindToType(string assemblyName, string typeName)
			{
				// A null lookup result is passed back as it is. Any type found outside the
				// permitted set raises a SerializationException, which IsLegacyFile catches.
				Type t = typeFinder.BindToType(assemblyName, typeName);
				if (t == null || IsSettingsData(t))
					return t;
				throw new SerializationException("Type not permitted: " + typeName);
			}

			private static bool IsSettingsData(Type t)
			{
				// Arrays and List<T> are judged by their element type, so int[][] and List<string>
				// pass. Dictionary<string, int> is refused because its generic definition is not
				// List<>.
				if (t.IsArray)
					return IsSettingsData(t.GetElementType());
				if (t.IsGenericType)
					return t.GetGenericTypeDefinition() == typeof(System.Collections.Generic.List<>) && IsSettingsData(t.GetGenericArguments()[0]);
				return t.IsValueType || t == typeof(object) || t == typeof(string) || t == typeof(Hashtable) || t == typeof(ArrayList)
					|| (t.Assembly != typeof(object).Assembly && !t.Assembly.GlobalAssemblyCache);
			}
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
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new Size(638, 455);
			this.Name = "FirstPointTrenchBottomForm";
			this.Text = "FirstPointTrenchBottomForm";
			this.ResumeLayout(false);
		}
	}
}
