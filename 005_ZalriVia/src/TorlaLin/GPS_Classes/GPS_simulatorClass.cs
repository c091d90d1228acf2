/*
 * Simulates a GPS feed. A 100 ms Windows Forms timer steps through an array of NMEA sentences and
 * publishes the current one, with CRLF added, in sSendtNMEA for other code to read. The array
 * comes from a log file when MainMenuForm.bUSENMEALOGASGPS is set, and otherwise from GetNMEAArray
 * according to NmeaFormat. ChangeNMEA reloads the array, and DisposeAndClose stops the timer.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.ReadWriteClasses;
using ZalriVia.Enums;


namespace TorlaLin.GPS_Classes
{
    public class GPS_simulatorClass
    {
        /// <summary>
        /// Index of the next sentence to publish; it wraps to 0 after the last one.
        /// </summary>
        int iCounter = 0;
        private MainMenuForm mainMenuForm;
        private string[]  NMEAArray;
        public string sSendtNMEA = "";
        public NMEAFormat NmeaFormat;
        public Timer windowsFormsTimer;

        public GPS_simulatorClass(MainMenuForm mainMenuFormIncoming, NMEAFormat nmeaFormatIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            NmeaFormat = nmeaFormatIncoming;

            windowsFormsTimer = new Timer();
            windowsFormsTimer.Interval = 100;
            windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
            // The array is loaded before the timer is enabled, so the first tick has data.
            AddNewStringArray();
            windowsFormsTimer.Enabled = true;
        }

        /// <summary>
        /// Publishes, then advances; with three sentences the indices go 0, 1, 2, 0. After a reload
        /// the counter can be past the end of the array. With the counter at 8 and five sentences,
        /// that tick publishes nothing and resets the counter to 0. An empty array never publishes
        /// and keeps the counter at 0.
        /// </summary>
        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            
            if (NMEAArray.GetLength(0) > iCounter)
            {
                sSendtNMEA = NMEAArray[iCounter] + "\r\n";
            }


            if (iCounter < NMEAArray.GetLength(0) - 1)
            {
                iCounter = iCounter + 1;
            }
            else
            { iCounter = 0; }
        }

     

        /// <summary>
        /// Only the array is replaced; iCounter carries over, and the tick handler copes with an
        /// index past the new end.
        /// </summary>
        public void ChangeNMEA(NMEAFormat nmeaFormatIncoming)
        {
            
            NmeaFormat = nmeaFormatIncoming;
            AddNewStringArray();
        }


        private void AddNewStringArray()
        {
            try
            {
                // In log mode each line of NMEA_Log.txt becomes one sentence, after every "*I*"
                // and then every "**" is removed.
                if (MainMenuForm.bUSENMEALOGASGPS == true)
                {
                    NMEAArray = new string[0];
                    ArrayList DrawImageClass_shp_tmp_aRayList = new ArrayList(NMEAArray);
                    using (StreamReader sr = new StreamReader(HashTableHandler.ZalriViaFolderPath + @"NMEA_Log.txt"))
                    {
                        String sIncoming = "";

                        while ((sIncoming = sr.ReadLine()) != null)
                        {
                            sIncoming = sIncoming.Replace("*I*", "").Replace("**", "");
                            DrawImageClass_shp_tmp_aRayList.Add(sIncoming);
                        }
                    }
                    NMEAArray = (string[])DrawImageClass_shp_tmp_aRayList.ToArray(typeof(string));
                }
                else
                {
                    GetNMEAArray getNMEAArray = new GetNMEAArray();
                    // Each format maps to a fixed GetArray argument. ORP uses the bool overload,
                    // and unlisted formats share the 0 array.
                    switch (NmeaFormat)
                    {
                        case NMEAFormat.GGA:
                            NMEAArray = getNMEAArray.GetArray(10);
                            break;
                        case NMEAFormat.HRP_and_GGA:
                            NMEAArray = getNMEAArray.GetArray(4);
                            break;
                        case NMEAFormat.HDT_and_GGA:
                            NMEAArray = getNMEAArray.GetArray(14);
                            break;
                        case NMEAFormat.HRP_and_LLQ:
                            NMEAArray = getNMEAArray.GetArray(0);
                            break;
                        case NMEAFormat.PTPSR_And_GGA:
                            NMEAArray = getNMEAArray.GetArray(15);
                            break;
                        case NMEAFormat.LLQ:
                            NMEAArray = getNMEAArray.GetArray(1);
                            break;
                        case NMEAFormat.NP_and_MP:
                            NMEAArray = getNMEAArray.GetArray(9);
                            break;
                        case NMEAFormat.ORP:
                            NMEAArray = getNMEAArray.GetArray(true);
                            break;
                        case NMEAFormat.PJK:
                            NMEAArray = getNMEAArray.GetArray(12);
                            break;
                        case NMEAFormat.PJK_and_HDT:
                            NMEAArray = getNMEAArray.GetArray(11);
                            break;
                        default:
                            NMEAArray = getNMEAArray.GetArray(0);
                            break;
                    }
                } 
            }
            catch
            {
                // Any failure in loading, including a missing or unreadable log file, falls back
                // to the 0 array, so the timer still gets an array.
                GetNMEAArray getNMEAArray = new GetNMEAArray();
                NMEAArray = getNMEAArray.GetArray(0);
            }
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            AddNewStringArray();
        }

        /// <summary>
        /// Stops and unhooks the timer; any exception here is ignored.
        /// </summary>
        public void DisposeAndClose()
        {
            try
            {
                windowsFormsTimer.Enabled = false;
                windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
            }
            catch
            { }
        }
        


    }

    
    
}
