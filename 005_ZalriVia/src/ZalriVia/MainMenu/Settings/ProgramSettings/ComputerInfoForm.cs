/*
 * Shows a two-column summary of this device: the MacAddressToDisplayToUser string, memory, disk,
 * recommended OS, computer type and internet status. When online, it also sends a text version of
 * the same data plus three timing values in the background. The constructor stores the hash and
 * the timings before AddControlsAndCreateObjects runs, because that method reads them. The list
 * box and the report StringBuilder are filled side by side. Memory, disk and the hex hash are
 * added only when NK.bin exists in the root directory given by PathsNeededForStartup. The back
 * button opens the hardware settings form and then tears this form down.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ZalriVia.DatabaseOperationsZalriViaCloud;
using ZalriVia.GraphicClasses;
using HardwareMethods;
using ZalriViaIOMethods;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.Business.Entities;

namespace ZalriVia.MainMenu.Settings.ProgramSettings
{
    internal class ComputerInfoForm : ZalriViaForm
    {
        #region Variables

        private System.ComponentModel.IContainer components;
        private PictureBoxButton BackButton;
        private TwoColumnListBox listBox;
        /// <summary>
        /// Holds the report text, one value per CRLF-ended line; SendReport reads it later on a
        /// thread-pool thread.
        /// </summary>
        private StringBuilder builder;
        /// <summary>
        /// This is written as hex only when NK.bin exists; otherwise the OS lookup receives an
        /// empty string.
        /// </summary>
        private readonly byte[] hash;
        /// <summary>
        /// The three timings go into the report in the order compute, read, write, which is not the
        /// order of the constructor parameters.
        /// </summary>
        private readonly double timeToRead;
        private readonly double timeToCompute;
        private readonly double timeToWrite;

        #endregion Variables

        #region DesignerMethods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// This only sets DPI scaling and a base client size; the controls are created later in
        /// AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(638, 455);
            Name = "ComputerInfoForm";
            Text = "ComputerInfoForm";
            ResumeLayout(false);
        }

        #endregion DesignerMethods

        #region Constructors

        internal ComputerInfoForm(MainMenuForm mainMenuFormIncoming, byte[] hash, double timeToRead,
                                  double timeToCompute, double timeToWrite)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            this.hash = hash;
            this.timeToCompute = timeToCompute;
            this.timeToRead = timeToRead;
            this.timeToWrite = timeToWrite;
            AddControlsAndCreateObjects();
        }

        #endregion Constructors

        #region Events and delegates

        #region AddControlsAndCreateObjects()

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();

                listBox = new TwoColumnListBox(this, mainMenuForm);
                // The first row puts the address string on the left and the ID label on the right,
                // the reverse of the label-then-value order the later rows use.
                listBox.AddItem(mainMenuForm.MacAddressToDisplayToUser());
                listBox.AddItemSecondColum("ID " + mainMenuForm.allTextStrings.Navigation_Computer);

                builder = new StringBuilder();
                builder.Append(mainMenuForm.MacAddressToDisplayToUser() + "\r\n");

                string allPath = BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + "NK.bin";
                string hashS = string.Empty;
                // When the file is missing, hashS stays empty and the memory and disk rows are
                // skipped, but the OS, type and internet rows still appear.
                if (File.Exists(allPath))
                {
                    // Each byte becomes two uppercase hex digits, so n bytes give a string 2n
                    // characters long.
                    foreach (byte b in hash)
                        hashS += b.ToString("X2");
                    builder.Append(hashS + "\r\n");

                    // List memory
                    ComputerInfo.MEMORYSTATUS ms = ComputerInfo.GetMemory();
                    listBox.AddItem("Ram avai");
                    listBox.AddItemSecondColum(ComputerInfo.GetMegaBytesFromBytes(ms.dwAvailPhys).ToString("F1") + "Mb");
                    listBox.AddItem("Ram tot");
                    listBox.AddItemSecondColum(ComputerInfo.GetMegaBytesFromBytes(ms.dwTotalPhys).ToString("F1") + "Mb");
                    // The memory lines in the report have no "Mb" suffix, while the disk lines
                    // below do.
                    builder.Append(ComputerInfo.GetMegaBytesFromBytes(ms.dwAvailPhys).ToString("F1") + "\r\n");
                    builder.Append(ComputerInfo.GetMegaBytesFromBytes(ms.dwTotalPhys).ToString("F1") + "\r\n");

                    // List disk space
                    OpenNETCF.IO.DriveInfo[] AllDrives = OpenNETCF.IO.DriveInfo.GetDrives();
                    for (int i = 0; i < AllDrives.Length; i++)
                    {
                        // This keeps drives whose root is a case-insensitive prefix of the NK.bin
                        // path, skipping roots of five characters or fewer. Every drive that
                        // matches adds its own pair of rows and report lines.
                        if (allPath.ToLower().StartsWith(AllDrives[i].RootDirectory.FullName.ToLower()) &&
                            AllDrives[i].RootDirectory.FullName.Length > 5)
                            // Want to have Disk drive and not other
                        {
                            listBox.AddItem("Disk avail");
                            listBox.AddItemSecondColum(
                                ComputerInfo.GetMegaBytesFromBytes(AllDrives[i].AvailableFreeSpace).ToString("F1") +
                                "Mb");
                            listBox.AddItem("Disk size");
                            listBox.AddItemSecondColum(
                                ComputerInfo.GetMegaBytesFromBytes(AllDrives[i].TotalSize).ToString("F1") + "Mb");

                            builder.Append(ComputerInfo.GetMegaBytesFromBytes(AllDrives[i].AvailableFreeSpace)
                                                       .ToString("F1") + "Mb\r\n");
                            builder.Append(ComputerInfo.GetMegaBytesFromBytes(AllDrives[i].TotalSize).ToString("F1") +
                                           "Mb\r\n");
                        }
                    }
                }

                // List suggested operating system
                HardwareMethods.HardwareMethods.RecomendedOs rOs =
                    HardwareMethods.HardwareMethods.GetRecomendedOS(mainMenuForm.ComputerType, hashS);
                listBox.AddItem("OS");
                listBox.AddItemSecondColum(rOs.ToString());
                listBox.AddItem("Type");
                listBox.AddItemSecondColum(mainMenuForm.ComputerType.ToString());
                // In the report, the type comes before the OS, the reverse of their order in the
                // list.
                builder.Append(mainMenuForm.ComputerType + "\r\n");
                builder.Append(rOs + "\r\n");

                // Check internet connection
                bool connected = ZalriVia.GNSS.GNSSController.IsInternetConnected();
                listBox.AddItem(mainMenuForm.allTextStrings.Cellular_Internet);
                listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetYesNo(connected));
                // The list is drawn once, after all rows have been added.
                listBox.DrawListBox();

                builder.Append(timeToCompute + "\r\n");
                builder.Append(timeToRead + "\r\n");
                builder.Append(timeToWrite + "\r\n");

                // The report is queued only after the last Append, so SendReport sees the complete
                // text; running it on a pool thread keeps the network send off the UI thread.
                if (connected) ThreadPool.QueueUserWorkItem(SendReport);
            }
            catch (OutOfMemoryException ex)
            {
                // On out of memory, the picture box and back button are disposed, a full
                // collection and finalizer pass is forced, and the whole method runs again by
                // calling itself.
                MessageBox.Show(
                    "OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                PictureBox_ZalriViaForm.Dispose();
                if (BackButton != null) BackButton.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                string s = ex.ToString();
                AddControlsAndCreateObjects();
            }
        }


        /// <summary>
        /// Runs on a thread-pool thread and sends whatever builder holds at that moment.
        /// </summary>
        private void SendReport(object obj)
        {
            HardwareOperations.SendComputerInfo(builder.ToString());
        }

        #endregion AddControlsAndCreateObjects()

        #region DisposeAndClose()

        /// <summary>
        /// The picture box and back button are disposed here, and then again in
        /// DisposeAndSetObjectsToNull together with the list box, before the form itself is closed.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose(); //Yes, needed to clear away garbage
            if (BackButton != null) BackButton.Dispose();
            DisposeButtonEvents();
            DisposeAndSetObjectsToNull();
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Detaching the handler means a pending press on the button no longer reaches this form
        /// once it is torn down.
        /// </summary>
        private void DisposeButtonEvents()
        {
            if (BackButton != null)
                BackButton.Pressed -= BackButton_Pressed;
        }

        private void DisposeAndSetObjectsToNull()
        {
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (listBox != null) listBox.Dispose();
            if (BackButton != null) BackButton.Dispose();
        }

        #endregion DisposeAndClose()

        #region LabelSettings()

        /// <summary>
        /// Draws the current machine mode text directly onto the form's graphics instead of adding
        /// a label control. It is placed at offsets from the form location that are taken from
        /// graphicParameters.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                             new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                             Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                             Location.Y +
                                             mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        #endregion LabelSettings

        #region ButtonSettings()

        private void ButtonSettings()
        {
            // The button comes from the shared button helper; its handler is removed again in
            // DisposeButtonEvents.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled first so it takes no more input while the settings form opens.
            // This form is disposed only after the new form is visible and activated.
            Enabled = false;
            var hs = new HardwareSettingsForm(mainMenuForm) {Visible = true};
            hs.Activate();
            DisposeAndClose();
        }

        #endregion ButtonSettings()

        #endregion Events and delegates
    }
}
