/*
 * Simulates a GPS receiver by cycling through a list of NMEA sentences on a Windows Forms timer.
 * On each tick the current sentence, with CR LF appended, is placed in sSendtNMEA for other code
 * to read, and the index moves on, wrapping back to the start. The list comes either from an
 * NMEA_Log.txt file, when the static flag on MainMenuForm is set, or from a built-in set chosen by
 * the NMEA type. ChangeNMEA swaps the list while the timer keeps running, and DisposeAndClose
 * stops it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ClassDefinitions;
using ZalriVia.IxraVo;
using ZalriViaIOMethods;
using ZalriVia.GeometryMethods;
using ZalriVia.LanguageTextStrings;
using ImportLocalisationFromXMLForm;
using GraphicClasses;
using ZalriVia.MainMenu.Settings.Hardware.GPS;

namespace ZalriVia.MainMenu
{
	class GPS_simulatorClass
	{
		/// <summary>
		/// Sentences replayed in order; replaced whenever AddNewStringArray runs.
		/// </summary>
		string[] NMEAArray;
		MainMenuForm mainMenuForm;
		internal System.Windows.Forms.Timer windowsFormsTimer;

		/// <summary>
		/// Latest sentence plus CR LF; overwritten on each tick and never cleared, so with an empty
		/// list it keeps its previous value.
		/// </summary>
		internal string sSendtNMEA="";



		internal NMEA_Type nmeaType; 
		internal GPS_simulatorClass(MainMenuForm mainMenuFormIncoming,NMEA_Type nmeaTypeIncoming)
		{
			mainMenuForm = mainMenuFormIncoming;

			nmeaType = nmeaTypeIncoming;

			

			windowsFormsTimer = new System.Windows.Forms.Timer();

			// 100 ms interval, so at most ten sentences per second.
			windowsFormsTimer.Interval=100;
			windowsFormsTimer.Tick +=new EventHandler(windowsFormsTimer_Tick);			

			iCounter=0;
			
			
			AddNewStringArray();

			// The timer starts only after the first list is loaded, so the first tick has data.
			windowsFormsTimer.Enabled=true;
			

			
		}

		int iCounter;
		private void windowsFormsTimer_Tick(object sender, System.EventArgs e)
		{
			
			// Guards against an index left past the end after ChangeNMEA loads a shorter list or
			// an empty log.
			if (NMEAArray.GetLength(0)>iCounter)
			{
				sSendtNMEA=NMEAArray[iCounter]+"\r\n";
			}



			// With three sentences the index runs 0, 1, 2, 0. If ChangeNMEA leaves it at 5 with a
			// new length of 3, that tick sends nothing and resets it to 0.
			if (iCounter<NMEAArray.GetLength(0)-1)
			{
				iCounter++;
			}
			else
			{
				iCounter=0;
			}
		}

		/// <summary>
		/// The index is not reset, so playback of the new list starts at the current position or
		/// wraps on the next tick.
		/// </summary>
		internal void ChangeNMEA(NMEA_Type nmeaTypeIncoming)
		{
			nmeaType = nmeaTypeIncoming;
			AddNewStringArray();
		}

		private void AddNewStringArray()
		{
			try
			{
				// The log file is read from the configured top-level folder, one sentence per
				// line.
				if (MainMenuForm.bUSENMEALOGASGPS)
				{
					string path = mainMenuForm.ex.sTopLevelFolderPath+@"NMEA_Log.txt";
					
					NMEAArray = new string[0];
					
					ArrayList arrayList = new ArrayList(NMEAArray);
					
					using (System.IO.StreamReader reader  = new System.IO.StreamReader(path))
					{
						
						string line="";
						while((line=reader.ReadLine())!=null)
						{
							// The "*I*" and "**" markers are removed from each line before it is
							// stored.
							line=line.Replace("*I*","").Replace("**","");
						
							arrayList.Add(line);
						}
					}
					
					NMEAArray =(string[])arrayList.ToArray(typeof(string));
					
				}
				else
				{
					GetNMEAArray ex = new GetNMEAArray();
					switch(nmeaType)
					{
						case NMEA_Type.GGA:
							NMEAArray = ex.GetArray(10);
							break;
						case NMEA_Type.HRP_and_GGA:
							NMEAArray=ex.GetArray((int)GetNMEAArray.NMEAIndex.HRP_And_GGA_0);
							break;
						case NMEA_Type.HDT_and_GGA:
							NMEAArray=ex.GetArray((int)GetNMEAArray.NMEAIndex.HDT_And_GGA);
							break;
						case NMEA_Type.HRP_and_LLQ:
							NMEAArray=ex.GetArray((int)GetNMEAArray.NMEAIndex.HRP_And_LLQ);
							break;
						case NMEA_Type.PTPSR_And_GGA:
							NMEAArray=ex.GetArray((int)GetNMEAArray.NMEAIndex.PTPSR_And_GGA);
							break;
						case NMEA_Type.LLQ:
							NMEAArray=ex.GetArray((int)GetNMEAArray.NMEAIndex.LLQ);
							break;
						case NMEA_Type.NP_and_MP:
							NMEAArray=ex.GetArray((int)GetNMEAArray.NMEAIndex.NP_And_MP);
							break;
						case NMEA_Type.ORP:
							NMEAArray=ex.GetArray(true);
							break;
						case NMEA_Type.PJK:
							NMEAArray=ex.GetArray((int)GetNMEAArray.NMEAIndex.PJK);
							break;
						case NMEA_Type.PJK_and_HDT:
							NMEAArray=ex.GetArray((int)GetNMEAArray.NMEAIndex.PJK_And_HDT);
							break;
						default:
							NMEAArray=ex.GetArray(0);
							break;
					}
				}
			}
			catch
			{
				// Any failure, such as a missing log file, falls back to the built-in list at
				// index 0.
				GetNMEAArray ex = new GetNMEAArray();
				NMEAArray=ex.GetArray(0);
			}
		}
		private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
		{
			AddNewStringArray();		
		}

		/// <summary>
		/// Stops and unhooks the timer; any exception while doing so is ignored.
		/// </summary>
		internal void DisposeAndClose()
		{
			try
			{
				windowsFormsTimer.Enabled=false;
				windowsFormsTimer.Tick -=new EventHandler(windowsFormsTimer_Tick);			
			}
			catch
			{
					
			}
		}
	}
}
