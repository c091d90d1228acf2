/*
 * Lets the user set the computer's local date and time, reusing TimeCalculatorForm's year, month,
 * day, hour and minute text fields, which start filled from DateTime.Now. Save checks the fields
 * in order through SetDateAndTime. Only when every field is valid and SetLocalTime succeeds does
 * it record that the time was set and return to the screen chosen by ComeFrom. Otherwise a message
 * names the first bad field and this form stays open. Back returns to the same screen without
 * touching the clock.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Calculators;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Structs;

namespace TorlaLin.Forms.Settings
{
	public class SystemTimeForm : TimeCalculatorForm
	{
		[Obfuscation(Feature = "renaming", ApplyToMembers = true)]
		public enum ComeFrom
		{
			/// <summary>
			/// After Save or Back, a new RegionalSettingsForm is opened.
			/// </summary>
			RegionalSet,
			/// <summary>
			/// After Save or Back, a new DiggingWarningsForm is opened, built from a fresh
			/// excavator settings check.
			/// </summary>
			DiggingWarn
		}

		/// <summary>
		/// SetDateAndTime returns Nothing on success; otherwise it returns the first failing field,
		/// checked in the order year, month, day, hour, minute.
		/// </summary>
		private enum WhatWentWrong
		{
			Nothing,
			year,
			month,
			day,
			hour,
			minute
		}

		private PictureBoxButton BackButton;

		private PictureBoxButton SaveButton;

		/// <summary>
		/// Passed by reference to SetLocalTime, so its field layout must match the Win32 SYSTEMTIME
		/// structure.
		/// </summary>
		private SYSTEMTIME SystemTime;

		private ComeFrom comeFromEnum;

		private IContainer components;

		/// <summary>
		/// SetLocalTime returns false when the clock is not set; SetLastError keeps the Win32 error
		/// code for Marshal.GetLastWin32Error.
		/// </summary>
		[DllImport("Kernel32.dll", SetLastError = true)]
		private static extern bool SetLocalTime(ref SYSTEMTIME time);

		public SystemTimeForm(MainMenuForm mainMenuFormIncoming, ComeFrom comeFromEnumIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			comeFromEnum = comeFromEnumIncoming;
			// Both fields must be stored before setup, since the buttons and the Save and Back
			// handlers read them.
			AddControlsAndCreateObjects();
		}

		public override void DisposeAndClose()
		{
			// Handlers are detached and the buttons and picture box disposed, each behind a null
			// check.
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Pressed -= BackButton_Pressed;
			}
			if (SaveButton != null)
			{
				SaveButton.Pressed -= SaveButton_Pressed;
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (SaveButton != null)
			{
				SaveButton.Dispose();
			}
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		public override void AddControlsAndCreateObjects()
		{
			try
			{
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
				BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
				BackButton.Pressed += BackButton_Pressed;
				sHeading = mainMenuForm.allTextStrings.ProgramSettings_SystemTime;
				SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
				SaveButton.Pressed += SaveButton_Pressed;
				// The fields are written without padding, so 9:05 on 3 March gives "9", "5", "3"
				// and "3".
				DateTime now = DateTime.Now;
				sText_Minute = now.Minute.ToString();
				sText_Hour = now.Hour.ToString();
				sText_Day = now.Day.ToString();
				sText_Month = now.Month.ToString();
				sText_Year = now.Year.ToString();
				SetSettingsCalculatorButtons();
				SetSettingsTextBoxes();
			}
			catch (OutOfMemoryException value)
			{
				// On OutOfMemoryException a full collection runs and waits for finalizers, then
				// the whole setup repeats by calling this method again.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(forceFullCollection: false));
				GC.Collect();
				GC.WaitForPendingFinalizers();
				value.ToString();
				AddControlsAndCreateObjects();
			}
		}

		private void SaveButton_Pressed(object sender, EventArgs e)
		{
			Enabled = false;
			WhatWentWrong whatWentWrong = SetDateAndTime();
			if (whatWentWrong == WhatWentWrong.Nothing)
			{
				// This runs only after SetLocalTime has returned true, so the flag is stored only
				// when the clock was set.
				mainMenuForm.ex.StoreDateTimeSet(true);
				switch (comeFromEnum)
				{
				case ComeFrom.RegionalSet:
				{
					RegionalSettingsForm regionalSettingsForm = new RegionalSettingsForm(mainMenuForm);
					regionalSettingsForm.Visible = true;
					regionalSettingsForm.Activate();
					break;
				}
				case ComeFrom.DiggingWarn:
				{
					// The check result passed in is computed at this moment. Exceptions while
					// showing the form are swallowed so this form still closes.
					DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
					try
					{
						diggingWarningsForm.Visible = true;
						diggingWarningsForm.Activate();
					}
					catch
					{
					}
					break;
				}
				}
				// The form closes only on success; after an invalid field it stays open so the
				// value can be corrected.
				DisposeAndClose();
			}
			else
			{
				// Each case builds the same two-part message with the failing field's label in
				// front, such as the year label followed by Navigation_NotAValidFirstPart, and
				// passes this form in.
				switch (whatWentWrong)
				{
				case WhatWentWrong.year:
				{
					TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm4 = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.ProgramSettings_Year + " " + mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
					tellThingsHaveBeenChosenForm4.Visible = true;
					tellThingsHaveBeenChosenForm4.Activate();
					break;
				}
				case WhatWentWrong.day:
				{
					TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm2 = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.ProgramSettings_Day + " " + mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
					tellThingsHaveBeenChosenForm2.Visible = true;
					tellThingsHaveBeenChosenForm2.Activate();
					break;
				}
				case WhatWentWrong.month:
				{
					TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm3 = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.ProgramSettings_Month + " " + mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
					tellThingsHaveBeenChosenForm3.Visible = true;
					tellThingsHaveBeenChosenForm3.Activate();
					break;
				}
				case WhatWentWrong.hour:
				{
					TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.ProgramSettings_Hour + " " + mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
					tellThingsHaveBeenChosenForm.Visible = true;
					tellThingsHaveBeenChosenForm.Activate();
					break;
				}
				case WhatWentWrong.minute:
				{
					TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm5 = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.ProgramSettings_Minute + " " + mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
					tellThingsHaveBeenChosenForm5.Visible = true;
					tellThingsHaveBeenChosenForm5.Activate();
					break;
				}
				}
			}
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Back leaves the clock and the StoreDateTimeSet flag untouched, and opens the same
			// destination that a successful Save would open.
			switch (comeFromEnum)
			{
			case ComeFrom.RegionalSet:
			{
				RegionalSettingsForm regionalSettingsForm = new RegionalSettingsForm(mainMenuForm);
				regionalSettingsForm.Visible = true;
				regionalSettingsForm.Activate();
				break;
			}
			case ComeFrom.DiggingWarn:
			{
				DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
				try
				{
					diggingWarningsForm.Visible = true;
					diggingWarningsForm.Activate();
				}
				catch
				{
				}
				break;
			}
			}
			DisposeAndClose();
		}

		/// <summary>
		/// Builds the date one field at a time so the first invalid field can be named. Fields not
		/// yet checked use fixed values (day 7, 14:48) that are valid in every month. An exception
		/// at a step therefore comes from the field just added: a non-number, a value beyond int,
		/// or one out of range for DateTime. Examples are day 31 with month 4, or day 29 in
		/// February of a non-leap year. Only the last step writes the clock; a failure there is
		/// reported as the minute.
		/// </summary>
		private WhatWentWrong SetDateAndTime()
		{
			try
			{
				// For year text "2024" this builds 7 November 2024 14:48 and discards it; "0" or
				// "10000" throws ArgumentOutOfRangeException and "20x4" throws FormatException.
				new DateTime(Convert.ToInt32(sText_Year), 11, 7, 14, 48, 0);
			}
			catch
			{
				return WhatWentWrong.year;
			}
			try
			{
				// Month "13" or "0" fails here; since the year has already passed, the month is
				// blamed.
				new DateTime(Convert.ToInt32(sText_Year), Convert.ToInt32(sText_Month), 7, 14, 48, 0);
			}
			catch
			{
				return WhatWentWrong.month;
			}
			try
			{
				// Day 30 with month 2 fails for every year.
				new DateTime(Convert.ToInt32(sText_Year), Convert.ToInt32(sText_Month), Convert.ToInt32(sText_Day), 14, 48, 0);
			}
			catch
			{
				return WhatWentWrong.day;
			}
			try
			{
				new DateTime(Convert.ToInt32(sText_Year), Convert.ToInt32(sText_Month), Convert.ToInt32(sText_Day), Convert.ToInt32(sText_Hour), 48, 0);
			}
			catch
			{
				return WhatWentWrong.hour;
			}
			try
			{
				// Minute "60" throws inside the DateTime constructor, before
				// StoreSystemTimeForReal runs, so the clock is left unchanged.
				if (!StoreSystemTimeForReal(new DateTime(Convert.ToInt32(sText_Year), Convert.ToInt32(sText_Month), Convert.ToInt32(sText_Day), Convert.ToInt32(sText_Hour), Convert.ToInt32(sText_Minute), 0), ref SystemTime))
				{
					return WhatWentWrong.minute;
				}
			}
			catch
			{
				return WhatWentWrong.minute;
			}
			return WhatWentWrong.Nothing;
		}

		/// <summary>
		/// Copies a DateTime into the SYSTEMTIME fields and applies it as local time. The casts to
		/// short lose nothing, since DateTime years stop at 9999. Milliseconds and seconds are 0
		/// for every value SetDateAndTime builds. Returns false when the clock could not be set.
		/// </summary>
		public static bool StoreSystemTimeForReal(DateTime beb, ref SYSTEMTIME SystemTimeIncoming)
		{
			SystemTimeIncoming.day = (short)beb.Day;
			SystemTimeIncoming.dayOfWeek = 5;
			SystemTimeIncoming.hour = (short)beb.Hour;
			SystemTimeIncoming.milliseconds = (short)beb.Millisecond;
			SystemTimeIncoming.minute = (short)beb.Minute;
			SystemTimeIncoming.month = (short)beb.Month;
			SystemTimeIncoming.second = (short)beb.Second;
			SystemTimeIncoming.year = (short)beb.Year;
			// When called from SetDateAndTime, the struct is the form's SystemTime field, so it
			// keeps the last value sent.
			return SetLocalTime(ref SystemTimeIncoming);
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
			SuspendLayout();
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.AutoScroll = true;
			base.ClientSize = new System.Drawing.Size(638, 455);
			base.Name = "SystemTimeForm";
			base.Text = "SystemTimeForm";
			ResumeLayout(false);
		}
	}
}
