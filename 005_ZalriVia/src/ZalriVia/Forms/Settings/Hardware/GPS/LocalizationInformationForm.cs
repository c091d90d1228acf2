/*
 * Displays a text summary of the active localization and can write the same summary to a text file
 * on a USB drive. The text is built from the localizer's country code and spatial reference id,
 * read once during construction, plus the NTRIP correction source when a rover is connected and
 * the formatted mainMenuForm.localization object. GetLocalizationInformation serves both the
 * on-screen view and SaveButton_Pressed, so both carry the same lines, and the saved file adds a
 * name line in front. While building the text it switches the thread's CurrentUICulture, first to
 * the user's selected language and then to nb-NO, and leaves it at nb-NO on return.
 */
namespace ZalriVia.Forms.Settings.Hardware.GPS
{
    using ZalriVia.Geodesy;
    using ZalriVia.Presentation.Components;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
    using TorlaLin.Enums;
    using TorlaLin.Forms;
    using TorlaLin.Forms.Digging.Projects;
    using TorlaLin.Forms.MainMenu;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;

    public class LocalizationInformationForm : ZalriViaForm
    {
        #region Fields

        private PictureBoxButton BackButton;
        private PictureBoxButton SaveButton;
        private System.Drawing.RectangleF recToDrawIn;
        private System.Drawing.Font fontToUSe;
        /// <summary>
        /// Read from the stored localizer settings during construction, before the heading and text
        /// are built.
        /// </summary>
        private string countryCode;
        private string spatialReferenceId;

        private Container components = null;

        #endregion

        public LocalizationInformationForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

                // Save sits in the bottom-right regular-button slot and writes the summary to a
                // USB drive.
                SaveButton =
                mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1),
                ImageFileRetriever.disk_blue_128x128(),
                mainMenuForm.allTextStrings.Navigation_Save);

                SaveButton.Pressed += new System.EventHandler(SaveButton_Pressed);

                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
                fontToUSe = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f);
                // Same layout as the localization files screen: 5 px side margins, a scaled 100 px
                // top offset, and room for the Back button plus 30 px.
                recToDrawIn = new RectangleF(5f,
                SizeAndLocationClass.AdjustToScreenSize(100f, false),
                                            this.PictureBox_ZalriViaForm.Width - 10f, this.PictureBox_ZalriViaForm.Height -
                           SizeAndLocationClass.AdjustToScreenSize(100f, false) - BackButton.Height - 30);

                // Clearing erases the tracking label drawn above, so it is drawn again after the
                // heading.
                Graphics_ZalriViaForm.Clear(ColorDP.ZalriViaGreen);

                // These must be read before the heading is drawn, because GetLocalizationName
                // depends on them.
                countryCode = mainMenuForm.ex.ReadLocalizerCountryCode();
                spatialReferenceId = mainMenuForm.ex.ReadLocalizerSpatialReferenceId();

                mainMenuForm.gmc.drawStringMet.DrawHeadingNMEA(GetLocalizationName(), this.Graphics_ZalriViaForm);

                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

                string localizationInformation = GetLocalizationInformation();

                mainMenuForm.gmc.drawStringMet.DrawNMEAString(localizationInformation, Graphics_ZalriViaForm, recToDrawIn, fontToUSe);

                // Flags the shared GPS information object when the estimated text height would
                // fill the rectangle.
                if (Graphics_ZalriViaForm.MeasureString("f", fontToUSe).Height * UsefulStringMethods.GetNumberOfLineChanges(Graphics_ZalriViaForm, localizationInformation, recToDrawIn, fontToUSe) >= recToDrawIn.Height)
                {
                    mainMenuForm.gpsInformation.bResetNMEAWindow = true;
                }
            }
            catch (OutOfMemoryException)
            {
            }
        }

        private string GetLocalizationName()
        {
            if (!string.IsNullOrEmpty(spatialReferenceId) && countryCode != null && LocalizationManager.ContainsPreset(spatialReferenceId, countryCode))
            {
                var name_preset = LocalizationManager.GetLocalizationName(spatialReferenceId, countryCode);
                return name_preset;
            }
            // Without a known preset the heading falls back to the generic
            // Localization_Information text.
            return mainMenuForm.allTextStrings.Localization_Information;
        }

        private string GetLocalizationInformation()
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            string str = string.Empty;

            // The country line is built under the UI culture of the user's selected language; from
            // the SRID line onward the culture is nb-NO.
            System.Threading.Thread.CurrentThread.CurrentUICulture = LocalizationsForm.GetSelectedCulture(mainMenuForm.allTextStrings.SelectedLanguage);

            string countryName;
            // The country line appears only when the code is a key in CountryNames.
            if (countryCode != null && LocalizationManager.CountryNames.TryGetValue(countryCode, out countryName))
            {
                str += mainMenuForm.allTextStrings.Country_Country + " – " + countryName + System.Environment.NewLine;
            }

            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("nb-NO");

            if (!string.IsNullOrEmpty(spatialReferenceId))
            {
                str += "SRID – " + spatialReferenceId + System.Environment.NewLine;
            }

            // The correction-source line needs a rover whose NTRIP client status is anything but
            // Disconnected; the URI is written in full.
            if (mainMenuForm?.GnssController?.rover != null && mainMenuForm?.GnssController?.rover?.NtripClientStatus != ZalriVia.GnssPositioning.NtripClientStatus.Disconnected)
            {
                str += mainMenuForm.allTextStrings.GPS_TypeOfCorrection + " – " + mainMenuForm.GnssController.rover.NtripClientParameters.Uri.ToString() + System.Environment.NewLine;
            }

            // The line break added here guarantees that str holds at least one newline, so
            // LastIndexOf below never returns -1.
            str += System.Environment.NewLine + string.Format(new LocalizerFormatInfo(CultureInfo.InvariantCulture), "{0}", mainMenuForm.localization);

            // When a post-conversion adjustment is set, the stored XYZ text is inserted in
            // parentheses just before the last line break; for example, lines A, B, C become A, "B
            // (xyz)", C.
            if (mainMenuForm.localization.PostConversionAdjustment != TopocentricPoint.Origin)
            {
                var xyzString = mainMenuForm.ex.ReadCurrentXYZ();
                var lastRowIndex = str.LastIndexOf(System.Environment.NewLine);
                str = str.Insert(lastRowIndex, " (" + xyzString + ")");
            }

            // The thread's UI culture stays at nb-NO for the caller.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("nb-NO");
            return str;
        }

        #region PictureBox Pressed/Changed Methods

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            string filepath = string.Empty;

            if (ZalriVia.Common.Utilities.FileUtilities.StartupPaths.IsUSBDriveAttached(ref filepath))
            {

                try
                {
                    // Each character not allowed in a file name becomes '-', so a name such as
                    // "A/B" is written as "Localization A-B.txt".
                    char[] badChars = Path.GetInvalidFileNameChars();
                    string fileName = mainMenuForm.localization.Name;
                    foreach (char badChar in badChars) fileName = fileName.Replace(badChar, '-');

                    // StreamWriter creates the file or overwrites an existing one of the same
                    // name, and the using block closes it before the confirmation appears.
                    using (StreamWriter outputFile = new StreamWriter(filepath + "Localization " + fileName + ".txt"))
                    {
                        string localizationInformation = string.Empty;

                        // The name line is added only to the saved file, ahead of the same text
                        // shown on screen.
                        string localizationName = (!string.IsNullOrEmpty(spatialReferenceId) && countryCode != null) ? LocalizationManager.GetLocalizationName(spatialReferenceId, countryCode) : string.Empty;
                        if (localizationName.Length > 0)
                        {
                            localizationInformation += (mainMenuForm.allTextStrings.Name + " – " + localizationName + System.Environment.NewLine);
                        }
                        localizationInformation += GetLocalizationInformation();

                        outputFile.Write(localizationInformation);
                    }

                    MessageBoxDP widgetMessageBox = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.Localization_Information_Saved, MessageBoxDP.Buttons.OK);
                    widgetMessageBox.ShowDialog();
                }
                catch
                {
                    // Any exception while writing the file or showing the confirmation lands here;
                    // the error form opens and this screen stays open.
                    new GeneralErrorForm(this, ErrorState.UnknownError) { Visible = true }.Activate();
                }
            }
            else
            {
                // Without a USB drive nothing is written and the no-USB error form is shown.
                new GeneralErrorForm(this, ErrorState.NoUSBAttached) { Visible = true }.Activate();
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            new LocalizerForm(mainMenuForm) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        #endregion

        #region IForm Methods

        public override void DisposeAndClose()
        {
            // Null-conditional, since BackButton is missing if construction stopped at a caught
            // OutOfMemoryException.
            BackButton?.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion

        #region Dispose Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "LocalizationInformationForm";
            this.Text = "LocalizationInformationForm";
            this.ResumeLayout(false);
        }
    }
}
