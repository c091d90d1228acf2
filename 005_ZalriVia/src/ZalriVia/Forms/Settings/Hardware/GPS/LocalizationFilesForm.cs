/*
 * Shows which localization files the currently configured preset depends on. The spatial reference
 * id and country code are read once from the stored localizer settings. Only when the id is
 * non-empty, the code is non-null and LocalizationManager knows the preset are its dependencies
 * listed by file name, or a "no files in use" message shown instead. The heading carries the
 * preset's name, or an empty string otherwise. After drawing, the text height is estimated, and a
 * shared flag on the GPS information object is set if the text would fill the drawing rectangle.
 */
namespace ZalriVia.Forms.Settings.Hardware.GPS
{
    #region Using Directives

    using ZalriVia.Geodesy;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
    using TorlaLin.Forms;
    using TorlaLin.Forms.MainMenu;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using UnityFx.Async;

    #endregion

    public class LocalizationFilesForm : ZalriViaForm
    {
        #region Fields

        private PictureBoxButton BackButton;
        private System.Drawing.RectangleF recToDrawIn;
        private System.Drawing.Font fontToUSe;

        private Container components = null;

        /// <summary>
        /// Read once in the constructor; both the file list and GetLocalizationName use these
        /// values.
        /// </summary>
        private string SpatialReferenceId;
        private string CountryCode;

        #endregion

        public LocalizationFilesForm(MainMenuForm mainMenuFormIncoming)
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
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                BackButton.Pressed += new EventHandler(BackButton_Pressed);
                fontToUSe = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f);
                SpatialReferenceId = mainMenuForm.ex.ReadLocalizerSpatialReferenceId();
                CountryCode = mainMenuForm.ex.ReadLocalizerCountryCode();

                string localizationFiles = "";

                // The id must be non-empty while the country code need only be non-null; if any
                // test fails the text stays empty and only the heading and tracking label are
                // drawn.
                if (!string.IsNullOrEmpty(SpatialReferenceId) && CountryCode != null && LocalizationManager.ContainsPreset(SpatialReferenceId, CountryCode))
                {
                    var dependencies = DependencyManager.GetPresetDependencies(SpatialReferenceId, CountryCode, false);
                    if (dependencies != null && dependencies.Count > 0)
                    {
                        // A title line and a blank line come before one file name per line.
                        localizationFiles += mainMenuForm.allTextStrings.LocalizationFiles + System.Environment.NewLine + System.Environment.NewLine;

                        foreach (var dependency in dependencies)
                        {
                            localizationFiles += dependency.FileName + System.Environment.NewLine;
                        }
                    }
                    else
                    {
                        localizationFiles += mainMenuForm.allTextStrings.LocalizationNoFilesInUse;
                    }
                }

                // Starts 5 px from the left at a scaled 100 px from the top, keeping 5 px on each
                // side; its height leaves room below for the Back button plus 30 px. For example,
                // a 455 px canvas, a 100 px offset and an 80 px button give 455 - 100 - 80 - 30 =
                // 245.
                recToDrawIn = new RectangleF(5f,
                SizeAndLocationClass.AdjustToScreenSize(100f, false),
                                            this.PictureBox_ZalriViaForm.Width - 10f, this.PictureBox_ZalriViaForm.Height -
                           SizeAndLocationClass.AdjustToScreenSize(100f, false) - BackButton.Height - 30);

                // Clearing wipes the tracking label drawn earlier, which is why it is drawn again
                // after the heading.
                Graphics_ZalriViaForm.Clear(ColorDP.ZalriViaGreen);

                DrawHeader();

                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

                mainMenuForm.gmc.drawStringMet.DrawNMEAString(localizationFiles, Graphics_ZalriViaForm, recToDrawIn, fontToUSe);

                // Estimates the text height as the height of one line times the number of line
                // changes; with 20 px lines and 13 changes, 260 ≥ 245 sets the flag.
                if (Graphics_ZalriViaForm.MeasureString("f", fontToUSe).Height * UsefulStringMethods.GetNumberOfLineChanges(Graphics_ZalriViaForm, localizationFiles, recToDrawIn, fontToUSe) >= recToDrawIn.Height)
                {
                    mainMenuForm.gpsInformation.bResetNMEAWindow = true;
                }
            }
            catch (OutOfMemoryException)
            {
            }
        }

        private void DrawHeader()
        {
            mainMenuForm.gmc.drawStringMet.DrawHeadingNMEA(GetLocalizationName(), this.Graphics_ZalriViaForm);
        }

        private string GetLocalizationName()
        {
            // Same preset test as in the constructor, so the heading and the file list agree;
            // otherwise the heading is empty.
            if (!string.IsNullOrEmpty(SpatialReferenceId) && CountryCode != null && LocalizationManager.ContainsPreset(SpatialReferenceId, CountryCode))
            {
                return LocalizationManager.GetLocalizationName(SpatialReferenceId, CountryCode);
            }
            else
            {
                return string.Empty;
            }
        }

        #region PictureBox Pressed/Changed Methods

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
            this.Name = "LocalizationFilesForm";
            this.Text = "LocalizationFilesForm";
            this.ResumeLayout(false);
        }
    }
}
