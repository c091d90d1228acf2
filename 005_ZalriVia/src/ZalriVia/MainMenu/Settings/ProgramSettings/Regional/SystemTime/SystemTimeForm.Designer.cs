#region Using Directives
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
#endregion

namespace ZalriVia.MainMenu.Settings.ProgramSettings.Regional.SystemTime
{
	internal class SystemTimeForm : TimeCalculatorForm
	{
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SystemTimeForm";
            this.Text = "SystemTimeForm";
            this.ResumeLayout(false);

        }
        #endregion

		[System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
		internal enum ComeFrom {RegionalSet, DiggingWarn}

		[DllImport("coredll.dll", EntryPoint = "SetLocalTime", SetLastError=true)]
		private extern static bool SetLocalTime(ref SYSTEMTIME time);
		private SYSTEMTIME SystemTime = new SYSTEMTIME();
		private ZalriVia.GraphicClasses.PictureBoxButton BackButton;
		private ZalriVia.GraphicClasses.PictureBoxButton SaveButton;
		SystemTimeForm.ComeFrom comeFromEnum;

		internal SystemTimeForm(MainMenuForm mainMenuFormIncoming, SystemTimeForm.ComeFrom comeFromEnumIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			comeFromEnum = comeFromEnumIncoming;
			
			AddControlsAndCreateObjects();
		}

		internal override void DisposeAndClose()
		{
            if (BackButton != null) { BackButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (SaveButton != null) { SaveButton.Pressed -= new EventHandler(SaveButton_Pressed); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (SaveButton != null) { SaveButton.Dispose(); }
		
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		internal override void AddControlsAndCreateObjects()
		{
			try
			{
				// Set the standard window attributes
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

				// Add form tracking graphics
				mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

				//add buttons
				// The Zalrivia Back Button
				BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                BackButton.Pressed += new EventHandler(BackButton_Pressed);

				// Heading
				sHeading = mainMenuForm.allTextStrings.ProgramSettings_SystemTime;

				//Save button
                SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
                SaveButton.Pressed += new EventHandler(SaveButton_Pressed);

				#region set dateTime
				// clock
				DateTime dateTimeNow = System.DateTime.Now;
				sText_Minute = dateTimeNow.Minute.ToString();
				sText_Hour = dateTimeNow.Hour.ToString();
				sText_Day = dateTimeNow.Day.ToString();
				sText_Month = dateTimeNow.Month.ToString();
				sText_Year = dateTimeNow.Year.ToString();
				#endregion

				SetSettingsCalculatorButtons();
				SetSettingsTextBoxes();
			}
			catch(OutOfMemoryException oome)
			{
				System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();
				oome.ToString();
				AddControlsAndCreateObjects();
			}
		}

		#region ZalriVia Buttons
        private void SaveButton_Pressed(object sender, EventArgs e)
        {
			Enabled = false;
					
			switch (SetDateAndTime())
			{
				case WhatWentWrong.Nothing:
				{
                    mainMenuForm.ex.StoreDateTimeSet(true);
                    switch(comeFromEnum)
                    {
                        case SystemTimeForm.ComeFrom.RegionalSet:
                            ZalriVia.MainMenu.Settings.RegionalSettings.RegionalSettingsForm regionalSettingsForm = new ZalriVia.MainMenu.Settings.RegionalSettings.RegionalSettingsForm(mainMenuForm);
                            regionalSettingsForm.Visible = true;
			                regionalSettingsForm.Activate();
                            break;
                            
                        case SystemTimeForm.ComeFrom.DiggingWarn:
                            ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm diggingWarningsForm = new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                            try 
                            {
                                diggingWarningsForm.Visible = true;
                                diggingWarningsForm.Activate();
                            }
                            catch(Exception exception)
                            {
                            }
            	            break;
                    }
                    
                    DisposeAndClose();
					break;
				}
				case WhatWentWrong.year:
				{
					TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.ProgramSettings_Year + " " + mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
					tellThingsHaveBeenChosenForm.Visible = true;
					tellThingsHaveBeenChosenForm.Activate();
					break;
				}
				case WhatWentWrong.day:
				{
					TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.ProgramSettings_Day  + " " + mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
					tellThingsHaveBeenChosenForm.Visible = true;
					tellThingsHaveBeenChosenForm.Activate();
					break;
				}
				case WhatWentWrong.month:
				{
					TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.ProgramSettings_Month + " " + mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
					tellThingsHaveBeenChosenForm.Visible = true;
					tellThingsHaveBeenChosenForm.Activate();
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
					TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.ProgramSettings_Minute + " " + mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
					tellThingsHaveBeenChosenForm.Visible = true;
					tellThingsHaveBeenChosenForm.Activate();
					break;
				}
				default:
					break;
			}
		}

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            switch(comeFromEnum)
            {
                case SystemTimeForm.ComeFrom.RegionalSet:
                    ZalriVia.MainMenu.Settings.RegionalSettings.RegionalSettingsForm regionalSettingsForm = new ZalriVia.MainMenu.Settings.RegionalSettings.RegionalSettingsForm(mainMenuForm);
            		regionalSettingsForm.Visible = true;
			        regionalSettingsForm.Activate();
                    break;
                    
                case SystemTimeForm.ComeFrom.DiggingWarn:
                    ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm diggingWarningsForm = new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                    try 
                    {
                        diggingWarningsForm.Visible = true;
                        diggingWarningsForm.Activate();
                    }
                    catch(Exception exception)
                    {
                    }
                    break;
            }
            
            DisposeAndClose();
        }
		#endregion

		#region method for changing timedate
		private SystemTimeForm.WhatWentWrong SetDateAndTime()
		{
			DateTime whatTimeIWantItFinally = new DateTime(2009, 11, 7, 14, 48, 00);

			try
			{
				whatTimeIWantItFinally = new DateTime(System.Convert.ToInt32(sText_Year), 11, 7, 14, 48, 00);
			}
			catch
			{
				return SystemTimeForm.WhatWentWrong.year;
			}
			
			try
			{
				whatTimeIWantItFinally = new DateTime(System.Convert.ToInt32(sText_Year), System.Convert.ToInt32(sText_Month), 7, 14, 48, 00);
			}
			catch
			{
				return SystemTimeForm.WhatWentWrong.month;
			}

			try
			{
				whatTimeIWantItFinally = new DateTime(System.Convert.ToInt32(sText_Year), System.Convert.ToInt32(sText_Month), System.Convert.ToInt32(sText_Day), 14, 48, 00);
			}
			catch
			{
				return SystemTimeForm.WhatWentWrong.day;
			}

			try
			{
				whatTimeIWantItFinally = new DateTime(System.Convert.ToInt32(sText_Year), System.Convert.ToInt32(sText_Month), System.Convert.ToInt32(sText_Day), System.Convert.ToInt32(sText_Hour), 48, 00);
			}
			catch
			{
				return SystemTimeForm.WhatWentWrong.hour;
			}

			try
			{
				whatTimeIWantItFinally = new DateTime(System.Convert.ToInt32(sText_Year), System.Convert.ToInt32(sText_Month), System.Convert.ToInt32(sText_Day), System.Convert.ToInt32(sText_Hour), System.Convert.ToInt32(sText_Minute), 00);
				if (!StoreSystemTimeForReal(whatTimeIWantItFinally, ref SystemTime))
				{
					return SystemTimeForm.WhatWentWrong.minute;
				}
			}
			catch
			{
				return SystemTimeForm.WhatWentWrong.minute;
			}
			
			return WhatWentWrong.Nothing;
		}

		internal static bool StoreSystemTimeForReal(DateTime beb, ref SYSTEMTIME SystemTimeIncoming)
		{
			SystemTimeIncoming.day = (short)beb.Day;
			SystemTimeIncoming.dayOfWeek = 5;
			SystemTimeIncoming.hour = (short)beb.Hour;
			SystemTimeIncoming.milliseconds = (short)beb.Millisecond;
			SystemTimeIncoming.minute = (short)beb.Minute;
			SystemTimeIncoming.month = (short)beb.Month;
			SystemTimeIncoming.second = (short)beb.Second;
			SystemTimeIncoming.year = (short)beb.Year;
			return SetLocalTime(ref SystemTimeIncoming);
		}

		enum  WhatWentWrong {Nothing, year, month, day, hour, minute}
		#endregion
	}
}
